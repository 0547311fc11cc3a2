/*
 * Array helpers: one returns a string array one element shorter with a chosen position left out,
 * the other reorders a companion int array by the values of a key array, largest or smallest
 * first.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MosariZer
{
    class FKT_General
    {
        /// <summary>
        /// Copies every element except idx; once idx is passed, the offset of -1 shifts later
        /// elements one slot left, e.g. {a,b,c} with idx 1 gives {a,c}.
        /// </summary>
        public string[] RemoveElementFromArray(string[] array, int idx)
        {
            string[] NewArray = new string[array.Length - 1];
            int offset = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (i == idx)
                    offset = -1;
                else
                    NewArray[i + offset] = array[i];
            }

            return NewArray;
        }

        /// <summary>
        /// Each pass takes the first position holding the current max (or min) and writes
        /// SortAsArray at that position to the result. It then overwrites array there (-1, or the
        /// original max) so that position is not picked again, so array is changed in place.
        /// Example: {5,2,9} with {10,20,30} and BigToSmall gives {30,10,20}.
        /// </summary>
        public int[] SortArray(int[] array, int[] SortAsArray, Boolean BigToSmall)
        {
            int[] new_array = new int[array.Length];
            int max = array.Max();
            int arrIdx;
            int[] ResultsArray = new int[array.Length];

            //init arrays
            for (int i = 0; i < array.Length; i++)
            {
                new_array[i] = 0;
                ResultsArray[i] = 0;
            }

            //decending order
            if (BigToSmall)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    new_array[i] = array.Max();
                    arrIdx = Array.IndexOf(array, array.Max());
                    array[arrIdx] = -1;
                    ResultsArray[i] = SortAsArray[arrIdx];
                }
            }
            //ascanding order
            else
            {
                for (int i = 0; i < array.Length; i++)
                {
                    new_array[i] = array.Min();
                    arrIdx = Array.IndexOf(array, array.Min());
                    array[arrIdx] = max;
                    ResultsArray[i] = SortAsArray[arrIdx];
                }
            }

            return ResultsArray;
        }
    }
}
