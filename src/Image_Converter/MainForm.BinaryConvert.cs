/*
 * Exports the image on the selected tab as raw binary pixel data into binaryFolderPath when the
 * button is clicked. The handler reads three inputs: the conversion mode, the pixel or palette
 * format and the endian radio buttons. From these it builds one output path, or two, refreshes the
 * image and checks for an overwrite. For every format it then runs the same pair of steps: a
 * save... method on images[i] prepares the data and returns success, and the matching
 * textOut..._bin method writes the file. The progress bar and label are passed to both calls and
 * reset after a successful write. A failed prepare step calls ReloadImage instead of writing
 * anything.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Image_Converter{
public partial class MainForm : Form{
/// <summary>
/// Click handler for binary export. The endian mode is coded as 1 for little, 2 for big and 3 for
/// both. The same format dispatch appears four times: single-file direct, single-file after
/// confirmation, both-files direct and both-files after confirmation. A change to any format must
/// be repeated in all four copies.
/// </summary>
private void but_imgBinaryConv_Click(object sender, EventArgs e){
    
        // The tab's Tag holds the index into images. Convert.ToInt16 turns a null Tag into 0,
        // throws on a non-numeric string and throws on a value outside the Int16 range.
        int i = Convert.ToInt16(infoTab.SelectedTab.Tag);    

        DialogResult dialogResult;  // Message box for overwrite

        // Format index from comb_colorMode: 0 is 888, 1 is 565, 2 is 444 and 3 is 332, going by
        // the save methods each case calls. With no selection it is -1, which matches no case in
        // the RGB and gray switches, so nothing is written there.
        int pixTypeIdx = comb_colorMode.SelectedIndex;
        // Selects the branch below: 0 for RGB, 1 for gray, 2 for mono and 3 for palette. Any other
        // value, such as -1 with nothing selected, writes no file, although ReloadImage further
        // down still runs.
        int imgPixDataType = com_ConvMode.SelectedIndex;
        // Starts at 0 and is always set to 1, 2 or 3 once the folder check passes. The writers in
        // single-file mode receive it unchanged.
        int endianMode = 0;

            // Base output name without the endian suffix. The suffix is appended to fileNameIn
            // once the radio buttons are read.
            string fileNameIn = tArrayNameOutFile_set.Text.Trim();
            // Copy of the base name. It receives the big-endian suffix only in both mode; in the
            // other modes it keeps the bare name.
            string fileNameInBIG = fileNameIn;

        // When binaryFolderPath is null, the whole click does nothing and shows no message.
        if((binaryFolderPath != null)&&(fileNameIn != null)){

            
            // Radio buttons are tested in order: little, then big. If neither is checked, the
            // final else picks both mode.
            if(radioEndiaLittle.Checked){
                endianMode = 1;
                // Little-endian mode writes to the base name with the LITTLE_ENDIAN suffix added.
                fileNameIn += LITTLE_ENDIAN;   
            }
            else if(radioEndiaBig.Checked){
               // Big-endian mode puts the BIG_ENDIAN suffix on fileNameIn itself, so fileFullPath
               // below is the big-endian target in this mode.
               endianMode =2;
               fileNameIn += BIG_ENDIAN;
            }
            else{
               // Both mode: a base name "img" becomes "img"+LITTLE_ENDIAN in fileNameIn and
               // "img"+BIG_ENDIAN in fileNameInBIG, giving two separate output files.
               endianMode =3;
               fileNameIn += LITTLE_ENDIAN;
               fileNameInBIG += BIG_ENDIAN;               
            }
            

            // Single target in modes 1 and 2; the little-endian target in mode 3.
            string fileFullPath = Path.Combine(binaryFolderPath ,fileNameIn);
            // Read only in both mode. In modes 1 and 2 it holds the unsuffixed name and is not
            // used.
            string fileFullPathBIG = Path.Combine(binaryFolderPath ,fileNameInBIG);
            
            // Runs before the overwrite check, so the image is reloaded even if the user later
            // answers No to the overwrite question.
            ReloadImage();

                /******************************************************************************************************************************/
            
                if(endianMode !=3){
                    
                // Single-file mode writes straight away when the target is absent or the
                // overwrite-all box is checked. Otherwise the else branch below asks first.
                if ( (!File.Exists(fileFullPath)) ||(checkFoldOverwriteAll.Checked == true)){
                
                //********************************************************************* RGB888, 565, 444, 332 bitmap ******************************************
                if (imgPixDataType == 0){

                    // RGB formats chosen by comb_colorMode. Each case pairs a save method with the
                    // writer for the same bit layout.
                    switch (pixTypeIdx){

                        // The writer runs only when the prepare step returns true, so a failed
                        // save never leaves a partly written file from this handler.
                        case 0:    //32bit save
                        
                            // Prepares the 888 RGB data on images[i] and reports progress on the
                            // shared bar and label. Its boolean result decides between writing and
                            // reloading.
                            if(images[i].save888RgbBitmap(progBarBinary,progLabBinary)){
                                // Receives endianMode (1 or 2) so that the writer can order the
                                // bytes of each value.
                                images[i].textOut888_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                // The status text and the bar are reset only on success. On
                                // failure the bar is left wherever the save step put it.
                                progLabBinary.Text = "Complete...";
                                // The bar returns to 0, ready for the next export.
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                       // Without this break the case would fall through to the 565 path.
                       break;

                        // Same pattern as the 888 case, using the 565 prepare step and writer.
                        case 1:     //565
                        
                            // The save and write pair must match, since the writer emits the
                            // layout the save step produced.
                            if(images[i].save565RgbBitmap(progBarBinary,progLabBinary)){
                                images[i].textOut565_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends the 565 case.
                        break;

                        // Same pattern for the 444 layout.
                        case 2:     //444
                        
                            // Prepares 444 data, then hands off to the 444 writer on success.
                            if(images[i].save444RgbBitmap(progBarBinary,progLabBinary)){
                                images[i].textOut444_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends the 444 case.
                        break;
                        
                        // Last RGB format; index 3 from comb_colorMode.
                        case 3:    //332
                            // Prepares 332 data, then writes it with the 332 writer.
                            if(images[i].save332RgbBitmap(progBarBinary,progLabBinary)){
                                images[i].textOut332_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends the 332 case. Indices above 3 fall out of the switch and write
                        // nothing.
                        break;
                    }

                
                }
                /********************************************************************* Gray Bitmap ******************************************/
                if (imgPixDataType == 1){
                    
                    // Gray export reuses the index from comb_colorMode and the same writers as
                    // RGB. Only the save step differs, so it alone determines the gray content.
                    switch (pixTypeIdx){

                        // Index 0 in gray mode.
                        case 0:    //16bit save (Black array +  White get value)
                                
                            // Gray data is prepared by save888GrayBitmap but written with
                            // textOut888_bin, the same writer the RGB 888 case uses.
                            if(images[i].save888GrayBitmap(progBarBinary,progLabBinary)){
                                // Same writer as the RGB path, called with the current endianMode.
                                images[i].textOut888_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends gray index 0.
                        break;

                        // Gray counterpart of RGB 565.
                        case 1:     //565
                                
                            // Prepares gray 565 data before the shared 565 writer runs.
                            if(images[i].save565GrayBitmap(progBarBinary,progLabBinary)){
                                images[i].textOut565_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends gray index 1.
                        break;

                        // Gray counterpart of RGB 444.
                        case 2:     //444
                                
                            // Prepares gray 444 data; on false the image is reloaded and no file
                            // is written.
                            if(images[i].save444GrayBitmap(progBarBinary,progLabBinary)){
                                images[i].textOut444_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends gray index 2.
                        break;
                        
                        // Gray counterpart of RGB 332.
                        case 3:    //332
                            // Prepares gray 332 data, then writes it with the 332 writer.
                            if(images[i].save332GrayBitmap(progBarBinary,progLabBinary)){
                                images[i].textOut332_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();
                        // Ends gray index 3.
                        break;
                    }        
                }
                /********************************************************************* Mono bitmap ******************************************/
                if (imgPixDataType == 2){

                    // Mono has no format switch, so the comb_colorMode selection is ignored in
                    // this branch.
                    if(images[i].saveMonoBitmap(progBarBinary,progLabBinary)){
                        // Writes the mono data with the chosen endian mode.
                        images[i].textOutMono_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                        progLabBinary.Text = "Complete...";
                        progBarBinary.Value = 0;
                    }
                    else 
                        ReloadImage();    
                }
                /********************************************************************* 8 bit Palette ******************************************/
                if (imgPixDataType == 3)
                {
                    
                        // Palette export changes lasting UI and image state before saving.
                        // com_PixTabType is forced to index 1 and colorDataType is set on the
                        // image, and both stay that way after the click.
                        com_PixTabType.SelectedIndex = 1;
                        // The flag stays true on images[i] after this export finishes.
                        images[i].colorDataType = true;
                    
                        // pixTypeIdx is overwritten from com_paletteMode, so in palette mode the
                        // comb_colorMode selection has no effect.
                        pixTypeIdx = com_paletteMode.SelectedIndex;

                        // Only index 3 has its own case; all other palette modes, including -1 for
                        // no selection, take the default quantizer path.
                        switch (pixTypeIdx)
                        {
                           // Two-colour path; it skips the quantizer steps used by the default
                           // case.
                           case 3:    //16bit divide
                                // Prepares two-colour data; its writer runs only when this returns
                                // true.
                                if (images[i].save2ColorsBitmap(progBarBinary, progLabBinary))
                                {
                                    // Writes the two-colour data with the selected endian mode.
                                    images[i].textOut2Colors_bin(fileFullPath, endianMode, progBarBinary, progLabBinary);
                                    progLabBinary.Text = "Complete...";
                                    progBarBinary.Value = 0;
                                }
                                else
                                    ReloadImage();
                                // Ends the two-colour case.
                                break;
                            // Default palette path: the quantizer runs before the palette save.
                            default:
                                // Replaces the form-level sourceImage with this tab's image on
                                // every palette export. The replacement persists after the click.
                                sourceImage = images[i].myImage;
                                // Runs after sourceImage is set and before UpdateImages(i). The
                                // three steps are kept in this order ahead of the save.
                                ChangeQuantizer();
                                // Refreshes the image at index i before its palette data is
                                // prepared.
                                UpdateImages(i);
                                // The colour count comes from listColors. An item "16" gives 16, a
                                // null selection gives 0, and a non-numeric item throws before
                                // anything is saved.
                                if (images[i].savePaletteBitmap(progBarBinary, progLabBinary, Convert.ToInt16(listColors.SelectedItem)))
                                {
                                    // Writes the quantized palette data with the current
                                    // endianMode.
                                    images[i].textOutPalette_bin(fileFullPath, endianMode, progBarBinary, progLabBinary);
                                    progLabBinary.Text = "Complete...";
                                    progBarBinary.Value = 0;
                                }
                                else
                                    ReloadImage();
                                // Ends the default palette path.
                                break;
                        }
                }
                   
                }
            
                
                else{
                    
                    // The prompt shows the one existing path. The method returns without writing
                    // unless the answer is Yes.
                    dialogResult = MessageBox.Show("The file name has been already used: \n\n" + fileFullPath + "\n\nWould you like to rewrite it?", "Information",MessageBoxButtons.YesNo, MessageBoxIcon.Question);  
                    // Answering No leaves the file, the progress bar and the label untouched.
                    if(dialogResult == DialogResult.Yes){

                        //********************************************************************* RGB888, 565, 444, 332 bitmap ******************************************
                        if (imgPixDataType == 0){

                            // The confirmed overwrite repeats the direct-write dispatch exactly,
                            // including the shared endianMode.
                            switch (pixTypeIdx){

                                // Same 888 pair as the direct path.
                                case 0:    //32bit save
                                    
                                    // Prepares 888 RGB data after the user agreed to overwrite.
                                    if(images[i].save888RgbBitmap(progBarBinary,progLabBinary)){
                                        // Overwrites the existing file at fileFullPath.
                                        images[i].textOut888_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();       
                                // Ends the confirmed 888 case.
                                break;

                                // Confirmed 565 export.
                                case 1:     //565
                                
                                    // Prepares 565 data; a false result reloads the image instead.
                                    if(images[i].save565RgbBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut565_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends the confirmed 565 case.
                                break;

                                // Confirmed 444 export.
                                case 2:     //444
                                
                                    // Prepares 444 data before overwriting.
                                    if(images[i].save444RgbBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut444_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends the confirmed 444 case.
                                break;

                                // Confirmed 332 export.
                                case 3:    //332
                                    // Prepares 332 data before overwriting.
                                    if(images[i].save332RgbBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut332_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends the confirmed 332 case.
                                break;
                            }   
                        } 

                        /********************************************************************* Gray Bitmap ******************************************/
                        if (imgPixDataType == 1){

                            // Confirmed gray export, again keyed by comb_colorMode.
                            switch (pixTypeIdx){

                                // Gray index 0, written with the shared 888 writer.
                                case 0:     //16bit save

                                    // Prepares gray data for the 888 writer.
                                    if(images[i].save888GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut888_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();

                                // Ends confirmed gray index 0.
                                break;

                                // Confirmed gray 565.
                                case 1:     //565
                                
                                    // Prepares gray 565 data.
                                    if(images[i].save565GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut565_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed gray index 1.
                                break;

                                // Confirmed gray 444.
                                case 2:     //444
                                
                                    // Prepares gray 444 data.
                                    if(images[i].save444GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut444_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed gray index 2.
                                break;
                        
                                // Confirmed gray 332.
                                case 3:    //332
                                    // Prepares gray 332 data.
                                    if(images[i].save332GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut332_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed gray index 3.
                                break;
                            }    
                        }

                        /********************************************************************* Mono bitmap ******************************************/
                        if (imgPixDataType == 2){

                            // Confirmed mono export; ignores the format index as in the direct
                            // path.
                            if(images[i].saveMonoBitmap(progBarBinary,progLabBinary)){
                                images[i].textOutMono_bin(fileFullPath,endianMode,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();    
                        }

                        /********************************************************************* 8 bit Palette ******************************************/
                        if (imgPixDataType == 3)
                        {
                            // Same lasting UI and image state change as the direct palette path,
                            // applied only after the user said Yes.
                            com_PixTabType.SelectedIndex = 1;
                            images[i].colorDataType = true;
                    
                            // Again takes the palette mode from com_paletteMode, not
                            // comb_colorMode.
                            pixTypeIdx = com_paletteMode.SelectedIndex;

                            // Index 3 takes the two-colour path; every other value takes the
                            // default.
                            switch (pixTypeIdx)
                            {
                            // Confirmed two-colour export.
                            case 3:    //16bit divide
                                // Prepares two-colour data.
                                if (images[i].save2ColorsBitmap(progBarBinary, progLabBinary))
                                {
                                    images[i].textOut2Colors_bin(fileFullPath, endianMode, progBarBinary, progLabBinary);
                                    progLabBinary.Text = "Complete...";
                                    progBarBinary.Value = 0;
                                }
                                else
                                    ReloadImage();
                                // Ends the confirmed two-colour case.
                                break;
                            // Confirmed quantized palette export.
                            default:
                                // The form-level sourceImage is reassigned here as in the direct
                                // path.
                                sourceImage = images[i].myImage;
                                // Quantizer step, run before the image update and the palette
                                // save.
                                ChangeQuantizer();
                                // Refreshes image i ahead of the save.
                                UpdateImages(i);
                                // Same colour-count conversion from listColors; a null selection
                                // gives 0.
                                if (images[i].savePaletteBitmap(progBarBinary, progLabBinary, Convert.ToInt16(listColors.SelectedItem)))
                                {
                                    images[i].textOutPalette_bin(fileFullPath, endianMode, progBarBinary, progLabBinary);
                                    progLabBinary.Text = "Complete...";
                                    progBarBinary.Value = 0;
                                }
                                else
                                    ReloadImage();
                                // Ends the confirmed palette path.
                                break;
                            }
                        }
                    }
                }
                }
                else{

                // In both mode the writes go ahead without a question when neither file exists or
                // the overwrite-all box is on, as in single-file mode. Otherwise the else branch
                // asks before writing.
                if (((!File.Exists(fileFullPath)) && (!File.Exists(fileFullPathBIG))) || (checkFoldOverwriteAll.Checked == true)){
                        

                        //********************************************************************* RGB888, 565, 444, 332 bitmap ******************************************
                        if (imgPixDataType == 0){

                            // Both mode shares the RGB format index. Each case makes one save call
                            // and then two writer calls.
                            switch (pixTypeIdx){

                                // Both-mode 888 export.
                                case 0:    //32bit save
                                    
                                    // A single prepare step feeds both output files, so the two
                                    // files carry the same data in different byte orders.
                                    if(images[i].save888RgbBitmap(progBarBinary,progLabBinary)){
                                        // Passes literal 1 rather than endianMode, because
                                        // endianMode is 3 here and the writer is given only 1 or
                                        // 2. The little-endian file is written first.
                                        images[i].textOut888_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        // Second write: the big-endian file with mode 2. The bar
                                        // and label are reset only after both writes.
                                        images[i].textOut888_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();         
                                // Ends both-mode 888.
                                break;

                                // Both-mode 565 export.
                                case 1:     //565
                                
                                    // One 565 prepare step serves both writes.
                                    if(images[i].save565RgbBitmap(progBarBinary,progLabBinary)){
                                        // Little-endian 565 file.
                                        images[i].textOut565_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        // Big-endian 565 file from the same prepared data.
                                        images[i].textOut565_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends both-mode 565.
                                break;

                                // Both-mode 444 export.
                                case 2:     //444
                                
                                    // One 444 prepare step serves both writes.
                                    if(images[i].save444RgbBitmap(progBarBinary,progLabBinary)){
                                        // Little-endian 444 file.
                                        images[i].textOut444_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        // Big-endian 444 file.
                                        images[i].textOut444_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends both-mode 444.
                                break;

                                // Both-mode 332 export.
                                case 3:    //332
                                    // One 332 prepare step serves both writes.
                                    if(images[i].save332RgbBitmap(progBarBinary,progLabBinary)){
                                        // Little-endian 332 file.
                                        images[i].textOut332_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        // Big-endian 332 file.
                                        images[i].textOut332_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends both-mode 332.
                                break;
                            }   
                        } 

                        /********************************************************************* Gray Bitmap ******************************************/
                        if (imgPixDataType == 1){

                            // Both-mode gray export, using the same index and writers as the RGB
                            // branch.
                            switch (pixTypeIdx){

                                // Gray index 0 with the 888 writer.
                                case 0:     //16bit save

                                    // Prepares gray data once for both files.
                                    if(images[i].save888GrayBitmap(progBarBinary,progLabBinary)){
                                        // Little-endian output.
                                        images[i].textOut888_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        // Big-endian output.
                                        images[i].textOut888_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();

                                // Ends both-mode gray index 0.
                                break;

                                // Both-mode gray 565.
                                case 1:     //565
                                
                                    // Prepares gray 565 data once.
                                    if(images[i].save565GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut565_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut565_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends both-mode gray 565.
                                break;

                                // Both-mode gray 444.
                                case 2:     //444
                                
                                    // Prepares gray 444 data once.
                                    if(images[i].save444GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut444_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut444_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends both-mode gray 444.
                                break;
                        
                                // Both-mode gray 332.
                                case 3:    //332
                                    // Prepares gray 332 data once.
                                    if(images[i].save332GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut332_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut332_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends both-mode gray 332.
                                break;
                            }   
                        }

                        /********************************************************************* Mono bitmap ******************************************/
                        if (imgPixDataType == 2){

                            // Both-mode mono: one prepare step, then little and big writes.
                            if(images[i].saveMonoBitmap(progBarBinary,progLabBinary)){
                                // Little-endian mono file.
                                images[i].textOutMono_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                // Big-endian mono file.
                                images[i].textOutMono_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();    
                        }

                        /********************************************************************* 8 bit Palette ******************************************/
                        if (imgPixDataType == 3)
                        {
                            // Same lasting UI and image state change as in single-file palette
                            // export.
                            com_PixTabType.SelectedIndex = 1;
                            images[i].colorDataType = true;
                    
                            // Palette mode again comes from com_paletteMode.
                            pixTypeIdx = com_paletteMode.SelectedIndex;

                            // Index 3 is two-colour; everything else is quantized.
                            switch (pixTypeIdx)
                            {
                                // Both-mode two-colour export.
                                case 3:    //16bit divide
                                    // Prepares two-colour data once for both files.
                                    if (images[i].save2ColorsBitmap(progBarBinary, progLabBinary))
                                    {
                                        // Little-endian two-colour file.
                                        images[i].textOut2Colors_bin(fileFullPath, 1, progBarBinary, progLabBinary);
                                        // Big-endian two-colour file.
                                        images[i].textOut2Colors_bin(fileFullPathBIG, 2, progBarBinary, progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else
                                        ReloadImage();
                                    // Ends both-mode two-colour.
                                    break;
                                // Both-mode quantized palette export.
                                default:
                                    // Reassigns the form-level sourceImage.
                                    sourceImage = images[i].myImage;
                                    // Quantizer step, run before the update and the save.
                                    ChangeQuantizer();
                                    // Refreshes image i.
                                    UpdateImages(i);
                                    // One palette save with the colour count from listColors
                                    // serves both writes.
                                    if (images[i].savePaletteBitmap(progBarBinary, progLabBinary, Convert.ToInt16(listColors.SelectedItem)))
                                    {
                                        // Little-endian palette file.
                                        images[i].textOutPalette_bin(fileFullPath, 1, progBarBinary, progLabBinary);
                                        // Big-endian palette file.
                                        images[i].textOutPalette_bin(fileFullPathBIG, 2, progBarBinary, progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else
                                        ReloadImage();
                                    // Ends both-mode palette.
                                    break;
                            }
                        }                    }
                
                else{
                    // A single question covers both files, even if only one of them exists. The
                    // message shows no path.
                    dialogResult = MessageBox.Show("The file names have been already used\n\nWould you like to rewrite it?", "Information",MessageBoxButtons.YesNo, MessageBoxIcon.Question);  
                    // Yes rewrites both files; No writes neither.
                    if(dialogResult == DialogResult.Yes){

                        //********************************************************************* RGB888, 565, 444, 332 bitmap ******************************************
                        if (imgPixDataType == 0){

                            // Confirmed both-mode RGB dispatch, identical to the direct both-mode
                            // one.
                            switch (pixTypeIdx){

                                // Confirmed both-mode 888.
                                case 0:    //32bit save
                                    
                                    // One 888 prepare step for both files.
                                    if(images[i].save888RgbBitmap(progBarBinary,progLabBinary)){
                                        // Little-endian 888 file.
                                        images[i].textOut888_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        // Big-endian 888 file.
                                        images[i].textOut888_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();       
                                // Ends confirmed both-mode 888.
                                break;

                                // Confirmed both-mode 565.
                                case 1:     //565
                                
                                    // One 565 prepare step.
                                    if(images[i].save565RgbBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut565_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut565_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed both-mode 565.
                                break;

                                // Confirmed both-mode 444.
                                case 2:     //444
                                
                                    // One 444 prepare step.
                                    if(images[i].save444RgbBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut444_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut444_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed both-mode 444.
                                break;

                                // Confirmed both-mode 332.
                                case 3:    //332
                                    // One 332 prepare step.
                                    if(images[i].save332RgbBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut332_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut332_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed both-mode 332.
                                break;
                            }   
                        } 

                        /********************************************************************* Gray Bitmap ******************************************/
                        if (imgPixDataType == 1){

                            // Confirmed both-mode gray dispatch.
                            switch (pixTypeIdx){

                                // Gray index 0 with the 888 writer.
                                case 0:     //16bit save

                                    // Prepares gray data once.
                                    if(images[i].save888GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut888_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut888_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();

                                // Ends confirmed both-mode gray index 0.
                                break;

                                // Confirmed both-mode gray 565.
                                case 1:     //565
                                
                                    // Prepares gray 565 data once.
                                    if(images[i].save565GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut565_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut565_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed both-mode gray 565.
                                break;

                                // Confirmed both-mode gray 444.
                                case 2:     //444
                                
                                    // Prepares gray 444 data once.
                                    if(images[i].save444GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut444_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut444_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed both-mode gray 444.
                                break;

                                // Confirmed both-mode gray 332.
                                case 3:    //332
                                    // Prepares gray 332 data once.
                                    if(images[i].save332GrayBitmap(progBarBinary,progLabBinary)){
                                        images[i].textOut332_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                        images[i].textOut332_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else 
                                        ReloadImage();
                                // Ends confirmed both-mode gray 332.
                                break;
                            }    
                        }

                        /********************************************************************* Mono bitmap ******************************************/
                        if (imgPixDataType == 2){

                            // Confirmed both-mode mono: one prepare step, then two writes.
                            if(images[i].saveMonoBitmap(progBarBinary,progLabBinary)){
                                // Little-endian mono file.
                                images[i].textOutMono_bin(fileFullPath,1,progBarBinary,progLabBinary);
                                // Big-endian mono file.
                                images[i].textOutMono_bin(fileFullPathBIG,2,progBarBinary,progLabBinary);
                                progLabBinary.Text = "Complete...";
                                progBarBinary.Value = 0;
                            }
                            else 
                                ReloadImage();    
                        }

                        /********************************************************************* 8 bit Palette ******************************************/
                        if (imgPixDataType == 3)
                        {
                            // Same lasting UI and image state change, applied after confirmation.
                            com_PixTabType.SelectedIndex = 1;
                            images[i].colorDataType = true;
                    
                            // Palette mode from com_paletteMode.
                            pixTypeIdx = com_paletteMode.SelectedIndex;

                            // Index 3 is two-colour; other values are quantized.
                            switch (pixTypeIdx)
                            {
                                // Confirmed both-mode two-colour.
                                case 3:    //16bit divide
                                    // Prepares two-colour data once.
                                    if (images[i].save2ColorsBitmap(progBarBinary, progLabBinary))
                                    {
                                        // Little-endian two-colour file.
                                        images[i].textOut2Colors_bin(fileFullPath, 1, progBarBinary, progLabBinary);
                                        // Big-endian two-colour file.
                                        images[i].textOut2Colors_bin(fileFullPathBIG, 2, progBarBinary, progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else
                                        ReloadImage();
                                    // Ends confirmed both-mode two-colour.
                                    break;
                                // Confirmed both-mode quantized palette.
                                default:
                                    // Reassigns the form-level sourceImage.
                                    sourceImage = images[i].myImage;
                                    // Quantizer step before the update and the save.
                                    ChangeQuantizer();
                                    // Refreshes image i.
                                    UpdateImages(i);
                                    // One palette save with the colour count from listColors; a
                                    // null selection gives 0.
                                    if (images[i].savePaletteBitmap(progBarBinary, progLabBinary, Convert.ToInt16(listColors.SelectedItem)))
                                    {
                                        // Little-endian palette file.
                                        images[i].textOutPalette_bin(fileFullPath, 1, progBarBinary, progLabBinary);
                                        // Big-endian palette file.
                                        images[i].textOutPalette_bin(fileFullPathBIG, 2, progBarBinary, progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else
                                        ReloadImage();
                                    // Ends confirmed both-mode palette, the last of the four
                                    // dispatch copies.
                                    break;
                            }
                        }                    }
                }
                }
            
            
            

        }
}
}
}
