/*
 * Maps the language chosen in cb_language to LangID and relabels the main window with it. Each of
 * the eight child windows is passed the same LangID and the path of the language file. Captions
 * come from IFO.GetMessage with true, looked up by LangID and a fixed index in the texts loaded by
 * the constructor.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace MosariZer
{
    public partial class Main : Form
    {
        #region LAND 

        /// <summary>
        /// Called from cb_LanguageChanged. Setting SelectedIndex in the constructor therefore runs
        /// it once at start-up.
        /// </summary>
        private void SetLanguage(string lang)
        {
            // Only "Deutsch" gives 0. "English" and any other text give 1.
            switch (lang)
            {
                case "Deutsch":
                    LangID = 0;
                    break;
                case "English":
                    LangID = 1;
                    break;
                default:
                    LangID = 1;
                    break;
            }



            // Anzeigen anderer Fenster
            this.frm_hlp.set_language(LangID,resfld+messfile);
            // Each child window translates its own controls from the same file, so the language
            // must be set on all of them here and not only on the main window.
            this.frm_ifo.set_language(LangID,resfld+messfile);
            this.frm_kch.set_language(LangID,resfld+messfile);
            this.frm_pv_modi.set_language(LangID,resfld+messfile);
            this.frm_pv_mosa.set_language(LangID,resfld+messfile);
            this.frm_pv_orig.set_language(LangID,resfld+messfile);
            this.frm_opt.set_language(LangID,resfld+messfile);
            this.frm_kvs.set_language(LangID,resfld+messfile);

            // Hauptmenü
            this.b_OPTIONS.Text = IFO.GetMessage(true,LangID,0,null);
            // The index order does not follow the controls: b_PrepareTiles uses 19 and
            // b_LoadTileDataBase uses 9. A new control needs its own entry in the language file.
            this.b_MANUAL.Text = IFO.GetMessage(true,LangID,1,null);
            this.b_INFO.Text = IFO.GetMessage(true,LangID,2,null);
            this.b_END.Text = IFO.GetMessage(true,LangID,3,null);
            this.b_LoadInitialImage.Text = IFO.GetMessage(true,LangID,4,null);
            this.b_LoadTileFolder.Text = IFO.GetMessage(true, LangID, 5, null);
            this.b_ShowTileList.Text = IFO.GetMessage(true,LangID,6,null);
            this.b_ChangeInitialResolution.Text = IFO.GetMessage(true,LangID,7,null);
            this.b_ShowTiles.Text = IFO.GetMessage(true,LangID,8,null);
            this.b_PrepareTiles.Text = IFO.GetMessage(true,LangID,19,null);
            this.b_AssembleMosaic.Text = IFO.GetMessage(true,LangID,11,null);
            this.b_SaveMosaic.Text = IFO.GetMessage(true,LangID,12,null);
            this.b_LoadProject.Text = IFO.GetMessage(true, LangID, 21, null);
            this.b_SaveProject.Text = IFO.GetMessage(true, LangID, 22, null);
            this.b_LoadTileDataBase.Text = IFO.GetMessage(true, LangID, 9, null);

            // Box_Beschriften
            this.gb_orig.Text = IFO.GetMessage(true,LangID,13,null);
            this.gb_modi.Text = IFO.GetMessage(true,LangID,14,null);
            this.gb_mosa.Text = IFO.GetMessage(true,LangID,15,null);
            this.l_Project.Text = IFO.GetMessage(true, LangID, 20, null);
            this.l_TilesInX.Text = IFO.GetMessage(true, LangID, 10, null);

            // Bild
            this.l_B_orig.Text = IFO.GetMessage(true,LangID,16,null);
            this.l_B_modi.Text = IFO.GetMessage(true,LangID,17,null);
            this.l_B_mosa_pv.Text = IFO.GetMessage(true,LangID,18,null);

            // Original Bild
            this.l_B_orig_name.Text = IFO.GetMessage(true,LangID,23,null);
            this.l_B_orig_hoeh.Text = IFO.GetMessage(true,LangID,24,null);
            this.l_B_orig_brei.Text = IFO.GetMessage(true,LangID,25,null);
            this.l_B_orig_farb.Text = IFO.GetMessage(true,LangID,26,null);

            // Modifiziertes Bild
            this.l_B_modi_hoeh.Text = IFO.GetMessage(true,LangID,24,null);
            // The resized image box reuses indices 24, 25 and 26 from the original image box, so
            // both boxes show the same captions.
            this.l_B_modi_brei.Text = IFO.GetMessage(true,LangID,25,null);
            this.l_B_modi_farb.Text = IFO.GetMessage(true,LangID,26,null);

            // Mosaik
            this.l_B_mosa_nele.Text = IFO.GetMessage(true,LangID,27,null);
            this.l_B_mosa_uele.Text = IFO.GetMessage(true,LangID,28,null);
            // The true argument selects a different set of texts from GetMessage with false. Index
            // 29 here captions the mosaic height, while GetMessage(false, …, 29) in state D is the
            // size warning.
            this.l_B_mosa_hoeh.Text = IFO.GetMessage(true,LangID,29,null);
            this.l_B_mosa_brei.Text = IFO.GetMessage(true,LangID,30,null);

            // Mosaik-Optionen
            this.l_Ausgangsbild.Text = IFO.GetMessage(true,LangID,31,null);
            this.l_Tiles.Text = IFO.GetMessage(true,LangID,32,null);
            this.l_TileResolution.Text = IFO.GetMessage(true,LangID,35,null);
            this.l_Mosaic.Text = IFO.GetMessage(true, LangID, 36, null);

            // Infofenster
            this.l_InfoBox.Text = IFO.GetMessage(true,LangID,37,null);

            // GUI
            this.l_B_modi_pixel.Text = IFO.GetMessage(true, LangID, 38, null);
        }
        #endregion
    }
}
