using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LorsaLin
{
    /// <summary>
    /// Splits, extracts, merges and re-encodes TIFF pages, and converts bitmaps. The encoder
    /// settings, temp directory and page counter are static, so every instance shares them.
    /// </summary>
    public class TiffUtil
    {
        static ImageCodecInfo tifImageCodecInfo;
        static EncoderParameter tifEncoderParameterMultiFrame;
        static EncoderParameter tifEncoderParameterFrameDimensionPage;
        static EncoderParameter tifEncoderParameterFlush;
        static EncoderParameter tifEncoderParameterCompression;
        static EncoderParameter tifEncoderParameterLastFrame;
        static EncoderParameter tifEncoderParameter24BPP;
        static EncoderParameter tifEncoderParameter1BPP;
        static EncoderParameters tifEncoderParametersPage1;
        static EncoderParameters tifEncoderParametersPageX;
        static EncoderParameters tifEncoderParametersPageLast;
        static Encoder tifEncoderSaveFlag;
        static Encoder tifEncoderCompression;
        static Encoder tifEncoderColorDepth;
        /// <summary>
        /// Set once assignEncoder has built the shared codec and parameter sets; it stays true for
        /// the rest of the process.
        /// </summary>
        static Boolean encoderAssigned = false;



        /// <summary>
        /// Set only by the first constructor call; later instances reuse it whatever path they
        /// pass.
        /// </summary>
        public static String tempDir;
        public static bool initComplete = false;


        /// <summary>
        /// Numbers the temporary JPEG files written by splitTiffPages. saveMultipage(string[], ...)
        /// resets it to 0, so names restart at converttifjpg0.jpg; it releases the files it wrote
        /// before it returns.
        /// </summary>
        public static int SayfaAdet = 0;
        /// <summary>
        /// Only the first construction takes effect; once initComplete is true the tempPath
        /// argument is ignored. A trailing separator is added if missing, e.g. "C:\temp" becomes
        /// "C:\temp\". CreateDirectory does nothing if the folder already exists.
        /// </summary>
        public TiffUtil(String tempPath)
        {
            try
            {
                if (!initComplete)
                {
                    if (!tempPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        tempDir = (tempPath + Path.DirectorySeparatorChar);
                    else
                        tempDir = tempPath; 

                     
                    Directory.CreateDirectory(tempDir);
                    initComplete = true;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

      

		#region public methods

        /// <summary>
        /// Returns the number of pages by reading the 
        /// source tiff image
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public int getPageCount(string fileName)
        {
            // -1 tells the caller the file could not be opened or read; errors are written to the
            // console, not thrown.
            int framecount = -1;
            try
            {
                // Image.FromFile keeps the file locked until the image is disposed, so the page
                // count is read and the image released at once.
                Image image = Image.FromFile(fileName);
                framecount = image.GetFrameCount(FrameDimension.Page);
                image.Dispose();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return (framecount);
        }

        public int getPageCount(Image img)
        {
            int framecount = -1;
            try
            {
                framecount = img.GetFrameCount(FrameDimension.Page);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return (framecount);
        }
        
        /// <summary>
        /// Returns the given pages of the source image as separate tiff images
        /// </summary>
        ///
        /// <param name="sourceImage"></param>
        /// <param name="pageNumbers"></param>
        /// <returns></returns>
        public Image[] getTiffImages(Image sourceImage, int[] pageNumbers)
        {
            MemoryStream ms = null;
            Image[] images = new Image[pageNumbers.Length];
            
            try
            {

                // Pages are selected along the image's first frame dimension, which for a TIFF is
                // the page dimension.
                Guid objGuid = sourceImage.FrameDimensionsList[0];
                FrameDimension frameDimension = new FrameDimension(objGuid);

                for (int i = 0; i < pageNumbers.Length; i++)
                {
                    // Each page gets its own stream, because an image loaded with Image.FromStream
                    // keeps reading from that stream while it is in use.
                    ms = new MemoryStream();
                    // Page numbers are zero-based. SelectActiveFrame changes the caller's image,
                    // which is left on the last requested page.
                    sourceImage.SelectActiveFrame(frameDimension, pageNumbers[i]);
                    sourceImage.Save(ms, ImageFormat.Tiff);
                    images[i] = Image.FromStream(ms);
                }

            }
            catch (Exception ex)
            {
                // On failure the array is returned as far as it got; slots from the failing page
                // onward stay null.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Only a stream that no returned image reads from is closed.
                if (ms != null && images[images.Length - 1] == null)
                    ms.Close();
            }


            return (images);
        }

  
        public Image[] getTiffImages(Image sourceImage)
        {
            MemoryStream ms = null;

            // One result slot per page reported by getPageCount.
            int frameCount = getPageCount(sourceImage);

            Image[] images = new Image[frameCount];
            try
            {

                Guid objGuid = sourceImage.FrameDimensionsList[0];
                FrameDimension frameDimension = new FrameDimension(objGuid);

                for (int i = 0; i < frameCount; i++)
                {
                    ms = new MemoryStream();
                    sourceImage.SelectActiveFrame(frameDimension, i);
                    sourceImage.Save(ms, ImageFormat.Tiff);
                    images[i] = Image.FromStream(ms);
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                if (ms != null && images[frameCount - 1] == null)
                    ms.Close();
            }


            return (images);
        }

        /// <summary>
        /// The page numbers of sorce image file must be given for this method 
        /// to retrieve and create new tiff images and return them
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="pageNumbers"></param>
        /// <returns></returns>
        public Image[] getTiffImages(string sourceFile, int[] pageNumbers)
        {
            // This pre-sized array is replaced by the overload's result; if opening the file
            // fails, null is returned instead.
            Image[] images = new Image[pageNumbers.Length];
            try
            {
                Image tmpImage = Image.FromFile(sourceFile);
                images = getTiffImages(tmpImage, pageNumbers);
                tmpImage.Dispose();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                images = null;
            }
            return (images);
        }
    

        /// <summary>
        /// The page number of sorce image file must be given for this method 
        /// to retrieve and create a single new tiff image and return it
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public Image getTiffImage(string sourceFile, int pageNumber)
        {
            Image singleImage = null;
            try
            {
                // The extracted page was written to its own stream, so it stays usable after the
                // source file image is disposed here.
                Image tmpImage = Image.FromFile(sourceFile);
                singleImage = getTiffImage(tmpImage, pageNumber);
                tmpImage.Dispose();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                singleImage = null;
            }
            return (singleImage);
        }
        /// <summary>
        /// The page number of sorce image must be given for this method 
        /// to retrieve and create a single new tiff image and return it
        /// </summary>
        /// <param name="sourceImage"></param>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public Image getTiffImage(Image sourceImage, int pageNumber)
        {
            // Returns null when the page cannot be selected or saved, e.g. an index past the last
            // page.
            MemoryStream ms = null;
            Image singleImage = null;
            try
            {
                ms = new MemoryStream();
                Guid objGuid = sourceImage.FrameDimensionsList[0];
                FrameDimension frameDimension = new FrameDimension(objGuid);
                
                sourceImage.SelectActiveFrame(frameDimension, pageNumber);
                sourceImage.Save(ms, ImageFormat.Tiff);
                singleImage = Image.FromStream(ms);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                ms.Close();
            }


            return (singleImage);
        }

        /// <summary>
        /// The page number of sorce image file must be given for this method 
        /// to retrieve and create a single new tiff image and save it to target
        /// file location which is also provided as parameter for this method
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public bool getTiffImage(
			string sourceFile, 
			string targetFile, 
			int pageNumber)
        {
            // Returns false on any failure, including a page that could not be extracted (the null
            // result throws on Save and is caught).
            bool retValue = false;
            try
            {
                Image tmpImage = this.getTiffImage(sourceFile, pageNumber);
                // Save without a format keeps the image's own format, TIFF here, whatever
                // extension targetFile has.
                tmpImage.Save(targetFile);
                tmpImage.Dispose();
                retValue = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return (retValue);
        }



        /// <summary>
        /// Splits tiff image in source image and saves the splits to target directory
        /// It also returns the array of split file names (including path) to calling 
        /// method
        /// </summary>
        ///
        /// <param name="sourceFile"></param>
        /// <param name="targetDirectory"></param>
        /// <returns></returns>
        public string[] splitTiffPages(string sourceFile, string targetDirectory)
        {
            // Pages come from splitTiffPages(img, true), so each one has been reloaded from a
            // temporary JPEG in tempDir before it is saved here.
            string[] splitFiles;
            
            try
            {
                Image img = Image.FromFile(sourceFile);
                Image[] splitImages = this.splitTiffPages(img, true);

                int count = splitImages.Length;
                splitFiles = new string[count];

                for (int i = 0; i < count; i++)
                {
                    FileInfo fi = new FileInfo(sourceFile);
                    // Example: "scan.tif" gives targetDirectory\scan_PAGE001.tif,
                    // scan_PAGE002.tif, and so on. Past 999 the number just gets longer, e.g.
                    // _PAGE1000.
                    String targetFile = targetDirectory + Path.DirectorySeparatorChar +
                        fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) +
                        "_PAGE" + (i + 1).ToString().PadLeft(3, '0') + fi.Extension;

                    splitImages[i].Save(targetFile);
                    splitImages[i].Dispose();
                    splitFiles[i] = targetFile;
                }
                img.Dispose();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                splitFiles = null;
            }
            return (splitFiles);
        }



        /// <summary>
        /// Splits tiff image in source image and retuns array of images to calling method
        /// </summary>
        /// <param name="sourceImage"></param>
        /// <returns></returns>
        public Image[] splitTiffPages(Image sourceImage, bool convert)
        {
            // Two passes: the first counts pages that fail to extract, so the array can be sized
            // exactly; the second extracts every page again and fills it.
            Image[] splitImages;
            int pageCount = 0;
            int nullCount = 0;
            try
            {
                pageCount = getPageCount(sourceImage);
                for (int i = 0; i < pageCount; i++)
                {
                    Image iTmp = this.getTiffImage(sourceImage, i);
                    if (iTmp == null)
                    {
                        nullCount++;
                    }
                    else
                    {
                        iTmp.Dispose();
                    }

                }
            }
            catch (Exception ex)
            {
                 
                // A failure while counting returns null and the second pass never runs.
                return null;
            }
            try
            {
                // Failed pages are left out, so when any page fails, result indexes no longer
                // match source page numbers. j is the next free slot.
                splitImages = new Image[pageCount-nullCount];
                int j = 0;
                for (int i = 0; i < pageCount; i++)
                {
                    
                    Image iTmp = this.getTiffImage(sourceImage, i);
                    if (iTmp != null)
                    {
                        
                        Image img =(Image)iTmp.Clone();
                        if (img !=null)
                        {
                            splitImages[j] = (Image)iTmp.Clone();
                            img.Dispose();
                            iTmp.Dispose();
                            if (convert)
                            {
                                // Each page is written as JPEG to tempDir and read back, so the
                                // returned image is the JPEG-compressed copy. The third
                                // conversion, for example, writes converttifjpg2.jpg.
                                // Image.FromFile keeps that file locked while the returned image
                                // is alive.
                                string fil = tempDir + "converttifjpg" + SayfaAdet + ".jpg";
                                SayfaAdet++;
                                splitImages[j].Save(fil, ImageFormat.Jpeg);
                                splitImages[j].Dispose();
                                splitImages[j] = null;
                                iTmp = Image.FromFile(fil);
                                splitImages[j] = iTmp;
                            }
                            iTmp = null; 
                            j++;
                        }
                        else
                        {
                            iTmp.Dispose();
                        }
                    }  
                     
                    
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                splitImages = null;
            }
            return (splitImages);
        }




        /// <summary>
        /// Merges tiff pages of the source files and saves them to target file
        /// </summary>
        /// <param name="sourceFiles"></param>
        /// <param name="targetFile"></param>
        /// <returns></returns>
        public bool mergeTiffPages(string[] sourceFiles, string targetFile)
        {
            // A single source is copied byte for byte, overwriting the target. Several sources are
            // re-encoded with RLE compression, one frame per source file: the first starts the
            // file, each later one is appended, and a final flush closes it. An empty array throws
            // on sourceFiles[0] and returns false.
            bool retValue = false;
            try
            {
                assignEncoder();

                if (sourceFiles.Length == 1)
                {
                    System.IO.File.Copy(sourceFiles[0],targetFile, true);
                    return true;
                }

                int count = sourceFiles.Length;

                Image firstImg = Image.FromFile(sourceFiles[0]);
                // Order matters: Page1 carries MultiFrame, PageX appends a frame, PageLast
                // flushes. The target file is not complete until the flush.
                firstImg.Save(targetFile, tifImageCodecInfo,
                tifEncoderParametersPage1);

                
                for (int i = 1; i < count; i++)
                {
                    Image imgTmp = Image.FromFile(sourceFiles[i]);
                    int j = this.getPageCount(imgTmp);
                    firstImg.SaveAdd(imgTmp, tifEncoderParametersPageX);
                    imgTmp.Dispose();
                }
                firstImg.SaveAdd(tifEncoderParametersPageLast);
                firstImg.Dispose();
                retValue = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                retValue = false;
            }
            return (retValue);
        }

        #region save multipage 
                                                                        
        /// <summary>
        /// To save image(from file) to be saved as mutilpage image and resize 
        /// It is assumed that all the images filename[i] are of equal size
        /// and the first image defines the size 
        /// The filenames:filename given should be the absolute file address 
        /// e.g. 
        /// c:\\a\\1.jpg, c:\\a\\1.jpg
        /// Assume that a folder "a" exists in c drive 1.tiff&2.tiff & same level
        /// 
        /// The final images are saved at loc path e.g. c:\\test\\save.tiff
        /// type refers to the mime type of images format e.g. image/jpeg, image/tiff
        /// 
        /// encodervalue can be one of the following:
        ///  or a tif, jpeg.object 
        /// Compression 
        /// CompressionCCITT3 
        /// CompressionCCITT4 
        /// CompressionLZW 
        /// CompressionNone 
        /// CompressionRle 
        /// ScanMethod 
        /// ScanMethodInterlaced 
        /// ScanMethodNonInterlaced 
        /// SaveFlag
        /// </summary>

    
        /// <param name="filename"></param>
        /// <param name="location"></param>
        /// <param name="type"></param>
        /// <param name="encodervalue"></param>
        /// <returns></returns>
        public Boolean saveMultipage(string[] filename, String location, String type, EncoderValue encodervalue)
        {
            // First pass counts the pages of all files without conversion, to size the combined
            // array. Second pass splits again with JPEG conversion and concatenates pages in file
            // order. For example, files of 2 and 3 pages give 5 images: indexes 0-1 from the first
            // file, 2-4 from the second.
            SayfaAdet = 0;
            int toplamresim = 0;
            int sayfa = 0;
            Image bmp;
            Image[] bmps2;
            for (int i = 0; i < filename.Length; i++)
            {
                bmp = Image.FromFile(filename[i]);
                bmps2 = splitTiffPages(bmp, false);
                toplamresim = toplamresim + bmps2.Length;
                foreach (Image sayfaResim in bmps2) sayfaResim.Dispose();
                bmps2 = null;
                bmp.Dispose();
                bmp = null;
            }

            Image[] bmp2 = new Image[toplamresim]; 
            for (int i = 0; i < filename.Length; i++)
            {
                 bmp = Image.FromFile(filename[i]);
                 bmps2 = splitTiffPages(bmp, true);
                for (int d = 0; d < bmps2.Length; d++)
                {
                    bmp2[sayfa] = bmps2[d];
                    sayfa++;
                }
                bmps2 = null;
                bmp.Dispose();
                bmp = null;
            }
            try
            {
                return saveMultipage(bmp2, location, type, encodervalue);
            }
            finally
            {
                // Releases the temporary JPEGs, so the next call can write its names again.
                foreach (Image sayfaResim in bmp2) if (sayfaResim != null) sayfaResim.Dispose();
            }
        }

        /// <summary>
        /// To save images (of Image.FromArray()) to be saved as mutilpage image
        /// The final images are saved at loc path e.g. c:\\test\\save.tiff
        /// type refers to the mime type of images format e.g. image/jpeg, image/tiff
        /// 
        /// encodervalue can be one of the following:
        /// object, tif, jpeg.object 
        ///Compression 
        ///CompressionCCITT3 
        ///CompressionCCITT4 
        ///CompressionLZW 
        ///CompressionNone 
        ///CompressionRle 
        ///ScanMethod 
        ///ScanMethodInterlaced 
        ///ScanMethodNonInterlaced 
        ///SaveFlag
        /// 
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="location"></param>
        /// <param name="type"></param>
        /// <param name="encodervalue"></param>
        /// <returns></returns>
        public Boolean saveMultipage(Image[] bmp, String location, String type, 
            EncoderValue encodervalue)
        {
            // A null array returns false. An empty array returns true without writing anything.
            // One image is saved with compression only. Several images are saved as one
            // multi-frame file: first frame, appended frames, then a flush. Appending stops at the
            // first null entry. Failures reach the caller as a plain Exception whose message is
            // the original message followed by a fixed suffix.
            if (bmp != null)
            {
                try
                {
                    // type is matched exactly, case-sensitively, against the encoder's
                    // FormatDescription, such as "TIFF" or "JPEG". With no match, CodecInfo is
                    // null.
                    ImageCodecInfo CodecInfo = getCodecForstring(type);

                    if (bmp.Length == 1)
                    {
                        EncoderParameters ed = new EncoderParameters(1);
                        Encoder ey;
                        EncoderParameter ep;
                        ey = Encoder.Compression;
                        ep = new EncoderParameter(ey, (int)encodervalue);
                        ed.Param[0] = ep;
                        bmp[0].Save(location, CodecInfo, ed);
                    }
                    else if (bmp.Length > 1)
                    {
                        Encoder myEncoder;
                        Encoder myEncoder2;
                        EncoderParameter myEncoderParameter;
                        EncoderParameter myEncoderParameter2;

                        EncoderParameters myEncoderParameters = new EncoderParameters(2);
                        myEncoder = System.Drawing.Imaging.Encoder.SaveFlag;
                        myEncoder2 = System.Drawing.Imaging.Encoder.Compression;
                        myEncoderParameter = new EncoderParameter(myEncoder, (long)EncoderValue.MultiFrame);
                        myEncoderParameter2 = new EncoderParameter(myEncoder2, (int)encodervalue);
                        myEncoderParameters.Param[0] = myEncoderParameter2;
                        myEncoderParameters.Param[1] = myEncoderParameter;

                        // A multi-frame save starts a new file. File.Delete does not throw when
                        // the file is absent.
                        System.IO.File.Delete(location);
                        bmp[0].Save(location, CodecInfo, myEncoderParameters);
                        for (int i = 1; i < bmp.Length; i++)
                        {
                            if (bmp[i] == null)
                                break;
                            myEncoderParameter = new EncoderParameter(myEncoder, (long)EncoderValue.FrameDimensionPage);
                            myEncoderParameter2 = new EncoderParameter(myEncoder2, (int)encodervalue);
                            myEncoderParameters.Param[0] = myEncoderParameter2;
                            myEncoderParameters.Param[1] = myEncoderParameter;
                            bmp[0].SaveAdd(bmp[i], myEncoderParameters);
                        }
                        // The flush ends the multi-frame file that bmp[0] has kept open for
                        // appending since the first Save.
                        myEncoderParameter = new EncoderParameter(myEncoder, (long)EncoderValue.Flush);
                        myEncoderParameters.Param[0] = myEncoderParameter;
                        bmp[0].SaveAdd(myEncoderParameters);

                    }
                    return true;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message + "  Error in saving as multipage ");
                }
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Merges tiff pages based on sequence of pages in array variable &
        /// saves them to target file 
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="pageNumbers"></param>
        /// <returns></returns>
        public bool mergeTiffPages(string sourceFile, string targetFile,int[] pageNumbers)
        {
            // Page numbers are zero-based and may be reordered or repeated, e.g. {2, 0, 0} writes
            // the third page, then the first page twice. Pages are written with the shared RLE
            // parameter sets. An empty array fails on imgChilds[0] and returns false.
            bool retValue = false;
            try
            {
                assignEncoder();

                Image imgMain;
                Image[] imgChilds = new Image[pageNumbers.Length];
                MemoryStream ms = null;

                imgMain = Image.FromFile(sourceFile);
                Guid objGuid = imgMain.FrameDimensionsList[0];
                FrameDimension frameDimension = new FrameDimension(objGuid);
                for (int i = 0; i < pageNumbers.Length; i++)
                {
                    // Each page gets its own stream, as in getTiffImages.
                    ms = new MemoryStream();
                    imgMain.SelectActiveFrame(frameDimension, pageNumbers[i]);
                    imgMain.Save(ms, ImageFormat.Tiff);
                    imgChilds[i] = Image.FromStream(ms);
                }

                Image firstImage = imgChilds[0];
                // Same sequence as the file merge: MultiFrame save, one PageX append per further
                // page, then PageLast to flush.
                firstImage.Save(targetFile, tifImageCodecInfo,
                    tifEncoderParametersPage1);

                for (int i = 1; i < pageNumbers.Length; i++)
                {
                    firstImage.SaveAdd(imgChilds[i], tifEncoderParametersPageX);
                }
                firstImage.SaveAdd(tifEncoderParametersPageLast);
                firstImage.Dispose();
                imgMain.Dispose();

                retValue = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return (retValue);
        }





        /// <summary>
        /// Merges tiff pages based on sequence of pageNumbers- Alternate approach
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="pageNumbers"></param>
        /// <returns></returns>
        public bool mergeTiffPagesAlternate(string sourceFile, string targetFile, int[] pageNumbers)
        {
            // Each selected page is saved to its own stream, the streams are merged by
            // mergeTiffStreams, and the result is reloaded and saved to targetFile. Any failure
            // returns false.
            bool retValue = false;
            try
            {
                assignEncoder();

                Image imgMain, imgChild;
                MemoryStream[] ms = new MemoryStream[pageNumbers.Length];
                MemoryStream mStream;

                imgMain = Image.FromFile(sourceFile);

                Guid objGuid = imgMain.FrameDimensionsList[0];
                FrameDimension frameDimension = new FrameDimension(objGuid);

                for (int i = 0; i < pageNumbers.Length; i++)
                {
                    ms[i] = new MemoryStream();
                    imgMain.SelectActiveFrame(frameDimension, pageNumbers[i]);
                    imgMain.Save(ms[i], ImageFormat.Tiff);
                }

                mStream = this.mergeTiffStreams(ms);
                imgChild = Image.FromStream(mStream);
                imgChild.Save(targetFile);
                imgChild.Dispose();
                mStream.Close();
                foreach (MemoryStream sayfaStream in ms) sayfaStream.Close();
                imgMain.Dispose();
                retValue = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return (retValue);
        }


        /// <summary>
        /// Merges tiff pages - Alternate approach of mergeTiffPages
        /// works on MemoryStreams rather than images in array
        /// </summary>
        /// <param name="tifsStream"></param>
        /// <returns></returns>

        public MemoryStream mergeTiffStreams(MemoryStream[] tifsStream)
        {
            // Returns a new stream holding an RLE-compressed TIFF; the caller owns it. A single
            // input is written as one plain frame without the MultiFrame flag. Several inputs are
            // written as a MultiFrame save, page appends, then a flush. An empty array fails on
            // tifsStream[0], and like every failure here it is rethrown.
            EncoderParameters eps = null;
            MemoryStream retStream = new MemoryStream();
            int tifLength = tifsStream.Length;
            try
            {
                assignEncoder();

                Image mainImg = Image.FromStream(tifsStream[0]);
                if (tifLength > 1)
                {
                    eps = new EncoderParameters(2);
                    eps.Param[0] = new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.MultiFrame);
                    eps.Param[1] = new EncoderParameter(tifEncoderCompression, (long)EncoderValue.CompressionRle);
                }
                else
                {
                    eps = new EncoderParameters(1);
                    eps.Param[0] = new EncoderParameter(tifEncoderCompression, (long)EncoderValue.CompressionRle);
                }
                mainImg.Save(retStream, tifImageCodecInfo, eps);

                if (tifLength > 1)
                {
                    eps = new EncoderParameters(2);
                    eps.Param[0] = new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.FrameDimensionPage);

                    for (int i = 1; i < tifLength; i++)
                    {
                        Image childImg = Image.FromStream(tifsStream[i]);
                        eps.Param[1] = new EncoderParameter(tifEncoderCompression, (long)EncoderValue.CompressionRle);
                        mainImg.SaveAdd(childImg, eps);
                        childImg.Dispose();
                    }
                    eps = new EncoderParameters(1);
                    eps.Param[0] = new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.Flush);
                    mainImg.SaveAdd(eps);
                }
                mainImg.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (eps != null) eps.Dispose();
            }
            return retStream;
        }

          
    
        #endregion

      

        #region private methods
        /// <summary>
        /// Builds the shared codec and parameter sets once per process; later calls return at once.
        /// Page1 = MultiFrame + RLE, PageX = FrameDimensionPage + RLE, PageLast = Flush +
        /// LastFrame. tifImageCodecInfo is the last encoder with MIME type "image/tiff" and stays
        /// null if there is none.
        /// </summary>
        private void assignEncoder()
        {
            try
            {
                if (encoderAssigned)
                    return;
                ImageCodecInfo ici;
                ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
                for (int i = 0; i < codecs.Length; i++)
                {
                    ici = codecs[i];
                    if (ici.MimeType == "image/tiff")
                    {
                        tifImageCodecInfo = ici;
                    }
                }

                tifEncoderSaveFlag = Encoder.SaveFlag;
                tifEncoderCompression = Encoder.Compression;
                tifEncoderColorDepth = Encoder.ColorDepth;

                tifEncoderParameterMultiFrame = new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.MultiFrame);
                tifEncoderParameterFrameDimensionPage =
                        new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.FrameDimensionPage);
                tifEncoderParameterFlush = new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.Flush);
                tifEncoderParameterCompression = new EncoderParameter(
                    tifEncoderCompression, (long)EncoderValue.CompressionRle);
                tifEncoderParameterLastFrame = new EncoderParameter(tifEncoderSaveFlag, (long)EncoderValue.LastFrame);
                tifEncoderParameter24BPP = new EncoderParameter(tifEncoderColorDepth, 24L);
                tifEncoderParameter1BPP = new EncoderParameter(tifEncoderColorDepth, 8L);

                tifEncoderParametersPage1 = new EncoderParameters(2);
                tifEncoderParametersPage1.Param[0] = tifEncoderParameterMultiFrame;
                tifEncoderParametersPage1.Param[1] = tifEncoderParameterCompression;

                tifEncoderParametersPageX = new EncoderParameters(2);
                tifEncoderParametersPageX.Param[0] = tifEncoderParameterFrameDimensionPage;
                tifEncoderParametersPageX.Param[1] = tifEncoderParameterCompression;

                tifEncoderParametersPageLast = new EncoderParameters(2);
                tifEncoderParametersPageLast.Param[0] = tifEncoderParameterFlush;
                tifEncoderParametersPageLast.Param[1] = tifEncoderParameterLastFrame;

                encoderAssigned = true;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        private ImageCodecInfo getCodecForstring(string type)
        {
            ImageCodecInfo[] info = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < info.Length; i++)
            {
                if (info[i].FormatDescription.Equals(type))
                {
                    return info[i];
                }
            }
            return null;
        }


        /// <summary>
        /// Thresholds each pixel into a 1 bpp image. The three bytes at offsets 0-2 of every 4-byte
        /// pixel are summed, and a sum above 500 sets the bit (the second entry of the default
        /// black/white palette). Example: 200+200+150 = 550 sets it; 180+160+150 = 490 leaves it
        /// clear.
        /// </summary>
        public Bitmap ConvertToBitonal(Bitmap original)
        {
            Bitmap source = null;

            // If original bitmap is not already in 32 BPP, ARGB format, then convert
            if (original.PixelFormat != PixelFormat.Format32bppArgb)
            {
                // Other formats are redrawn into a 32 bpp ARGB copy, so the fixed
                // 4-bytes-per-pixel stepping below holds. The resolution is copied because
                // DrawImageUnscaled sizes by DPI; with different DPI the drawn image would not
                // cover the pixel grid one-to-one.
                source = new Bitmap(original.Width, original.Height, PixelFormat.Format32bppArgb);
                source.SetResolution(original.HorizontalResolution, original.VerticalResolution);
                using (Graphics g = Graphics.FromImage(source))
                {
                    g.DrawImageUnscaled(original, 0, 0);
                }
            }
            else
            {
                // A 32 bpp ARGB original is read directly and only locked read-only, so it is
                // never modified.
                source = original;
            }

            // Lock source bitmap in memory
            BitmapData sourceData = source.LockBits(new Rectangle(0, 0, source.Width, source.Height),
                ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            // Copy image data to binary array
            int imageSize = sourceData.Stride * sourceData.Height;
            // Stride * Height includes each row's padding bytes, so row starts can be found by
            // multiplying by Stride.
            byte[] sourceBuffer = new byte[imageSize];
            Marshal.Copy(sourceData.Scan0, sourceBuffer, 0, imageSize);

            // Unlock source bitmap
            source.UnlockBits(sourceData);

            // Create destination bitmap
            Bitmap destination = new Bitmap(source.Width, source.Height, PixelFormat.Format1bppIndexed);

            // Lock destination bitmap in memory
            BitmapData destinationData = destination.LockBits(new Rectangle(0, 0, destination.Width, destination.Height),
                ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);

            // Create destination buffer
            imageSize = destinationData.Stride * destinationData.Height;
            byte[] destinationBuffer = new byte[imageSize];

            int sourceIndex = 0;
            int destinationIndex = 0;
            int pixelTotal = 0;
            byte destinationValue = 0;
            // Bit mask for the current pixel: the leftmost pixel of each group of eight goes into
            // the high bit (128). The mask shifts right per pixel, and after the 1-bit the byte is
            // stored and the mask resets.
            int pixelValue = 128;
            int height = source.Height;
            int width = source.Width;
            int threshold = 500;

            // Iterate lines
            for (int y = 0; y < height; y++)
            {
                // Row offsets come from each buffer's own stride, skipping padding. Example: width
                // 10 uses 2 bytes per destination row, but the destination stride is 4.
                sourceIndex = y * sourceData.Stride;
                destinationIndex = y * destinationData.Stride;
                destinationValue = 0;
                pixelValue = 128;

                // Iterate pixels
                for (int x = 0; x < width; x++)
                {
                    // Compute pixel brightness (i.e. total of Red, Green, and Blue values)
                    pixelTotal = sourceBuffer[sourceIndex] + sourceBuffer[sourceIndex + 1] + sourceBuffer[sourceIndex + 2];
                    if (pixelTotal > threshold)
                    {
                        destinationValue += (byte)pixelValue;
                    }
                    if (pixelValue == 1)
                    {
                        destinationBuffer[destinationIndex] = destinationValue;
                        destinationIndex++;
                        destinationValue = 0;
                        pixelValue = 128;
                    }
                    else
                    {
                        pixelValue >>= 1;
                    }
                    sourceIndex += 4;
                }

                // Stores a partly filled last byte. With width 10, the two leftover pixels leave
                // the mask at 32. When the width is a multiple of 8 the mask is back at 128 and
                // nothing is pending.
                if (pixelValue != 128)
                {
                    destinationBuffer[destinationIndex] = destinationValue;
                }
            }

            // Copy binary image data to destination bitmap
            Marshal.Copy(destinationBuffer, 0, destinationData.Scan0, imageSize);

            // Unlock destination bitmap
            destination.UnlockBits(destinationData);
            // The 32 bpp copy made above is no longer needed.
            if (source != original) source.Dispose();

            // Return
            return destination;
        }



      

        /// <summary>
        /// Each output channel becomes 0.5 × (R + G + B), which GDI+ clamps to 255. Example:
        /// 100,100,100 gives 150; any sum above 510 gives white. The result is a new Bitmap with
        /// the default pixel format, and the source resolution is not copied.
        /// </summary>
        private Bitmap ConvertToGrayscale(Bitmap source)
        {
            try
            {
                Bitmap bm = new Bitmap(source.Width, source.Height);
                Graphics g = Graphics.FromImage(bm);

                ColorMatrix cm = new ColorMatrix(new float[][]  
                    {
                        new float[] { 0.5f, 0.5f, 0.5f, 0, 0 }, 
                        new float[] { 0.5f, 0.5f, 0.5f, 0, 0 }, 
                        new float[] { 0.5f, 0.5f, 0.5f, 0, 0 }, 
                        new float[] { 0, 0, 0, 1, 0, 0 },
                        new float[] { 0, 0, 0, 0, 1, 0 }, 
                        new float[] { 0, 0, 0, 0, 0, 1  } }); 
                 
                ImageAttributes ia = new ImageAttributes();
                ia.SetColorMatrix(cm);

                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height),
                            0, 0, source.Width, source.Height, GraphicsUnit.Pixel, ia);

                g.Dispose();

                return bm;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
    }
}
