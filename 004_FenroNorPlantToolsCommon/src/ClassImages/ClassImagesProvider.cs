/*
 * Resolves a class name to an image for either the PID or the 3D side, loading the mapping XML
 * from the common application data folder on first use. InitializeDictionaries splits the mapping
 * into three case-insensitive tables (PID-only, 3D-only and common) whose values start as image
 * names. GetImage turns a name into an Image from a .png file or from the resources on the first
 * hit, and caches the Image in place of the name. GetClassImage checks the side-specific table
 * first and then the common one, and SetClassImage can put images into the side-specific tables.
 * All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Drawing;

namespace FenroNor.PlantToolsCommon.ClassImages
{
    public static class ClassImagesProvider
    {
        private static log4net.ILog Log
        {
            get { return global::FenroNor.PlantToolLogger.LogHelper.Log(); }
        }


        private const string ClassImagesMappingRelativePath = "FenroNor/PlantTools/General/ClassImages";
        private const string ClassImagesMappingXmlFile = "Mapping.xml";

        private static ClassImagesMapping _mapping;
        /// <summary>
        /// Values are either an image name string from the mapping or an Image that has already
        /// been loaded or set; GetImage handles both.
        /// </summary>
        private static Dictionary<string, object> _pidDict;
        private static Dictionary<string, object> _p3DDict;
        private static Dictionary<string, object> _commonDict;

        public static Image GetClassImage(string className, bool isP3D)
        {
            // A missing or unreadable mapping file is logged at debug level and yields null,
            // leaving _mapping null so the next call tries to load again.
            if (_mapping == null)
            {
                try
                {
                    _mapping = ClassImagesMapping.FromXmlFile(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ClassImagesMappingRelativePath), ClassImagesMappingXmlFile));
                    // get file with images
                    // set array with images
                    InitializeDictionaries();
                } 
                catch (Exception e)
                {
                    Log.Debug("[GetClassImage]", e);
                    return null;
                }
            }

            if (_mapping != null)
            {
                Image image;
                if (isP3D)
                {
                    image = GetImage(_p3DDict, className);
                }
                else
                {
                    image = GetImage(_pidDict, className);
                }
                // A class without its own side-specific image, or whose image could not be loaded,
                // falls back to the common table.
                if (image == null)
                {
                    image = GetImage(_commonDict, className);
                }

                return image;
            }
            return null;
        }

        // set image for class - needed for urn dynamic images
        public static void SetClassImage(string objectClassName, bool isP3D, Image image)
        {
            if (isP3D)
            {
                if (_p3DDict != null)
                {
                    _p3DDict[objectClassName] = image;
                }
            }
            else
            {
                if (_pidDict != null)
                {
                    _pidDict[objectClassName] = image;
                }
            }
        }

        /// <summary>
        /// Returns a new maxWidth x maxHeight bitmap with the source drawn centred, and does not
        /// dispose the source. With scale, 200x100 into 50x50 gives ratios 0.25 and 0.5; the
        /// minimum 0.25 draws it at 50x25 at x 0, y 25-12=13. Without scale the source keeps its
        /// size, so a larger one is cut off at the edges.
        /// </summary>
        public static Image ReSizeImage(Image image, int maxWidth, int maxHeight, bool scale = false)
        {
            double ratio = 1;
            if (scale)
            {
                double widthRatio = (double)maxWidth / image.Width;
                double heightRatio = (double)maxHeight / image.Height;

                ratio = Math.Min(widthRatio, heightRatio);
            }

            int newWidth = (int)(image.Width * ratio);
            int newHeight = (int)(image.Height * ratio);
            var newImage = new Bitmap(maxWidth, maxHeight);
            using (Graphics g = Graphics.FromImage(newImage))
            {
                int y = maxHeight / 2 - (newHeight / 2);
                int x = maxWidth / 2 - (newWidth / 2);
                g.DrawImage(image, x, y, newWidth, newHeight);
            }
            return newImage;
        }

        /// <summary>
        /// Returns null for a null table, an unknown class, or a name that neither a file nor a
        /// resource resolves. Such names stay strings and are looked up again on every call.
        /// </summary>
        private static Image GetImage(Dictionary<string, object> dict, string className)
        {
            if (dict == null)
            {
                return null;
            }
            if (dict.ContainsKey(className))
            {
                object value = dict[className];
                Image image = value as Image;
                if (image == null)
                {
                    string resourceName = value as string;
                    if (!string.IsNullOrEmpty(resourceName))
                    {
                        // first only from file named fileName.png
                        string fileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ClassImagesMappingRelativePath), resourceName + ".png");
                        try
                        {
                            if (File.Exists(fileName))
                            {
                                image = Image.FromFile(fileName);
                            }
                            else
                            {
                                // Fallback is the embedded resource named ClassImage_ plus the
                                // image name, read for the resource class's Culture.
                                string rName = "ClassImage_" + resourceName;
                                if (global::FenroNor.PlantToolResources.Resources.PlantToolsResources.ResourceManager != null)
                                {
                                    object imgObj = global::FenroNor.PlantToolResources.Resources.PlantToolsResources.ResourceManager.GetObject(rName, global::FenroNor.PlantToolResources.Resources.PlantToolsResources.Culture);
                                    if (imgObj != null)
                                    {
                                        image = (Image)imgObj;
                                    }

                                }
                            }
                            if (image != null)
                            {
                                // Replaces the name with the loaded Image so later lookups skip
                                // the file and resource access.
                                dict[className] = image;
                            }
                        }
                        catch (Exception)
                        {
                            // something wrong with image name
                        }
                    }
                }

                return image;
            }
            return null;
        }

        /// <summary>
        /// Creates the tables with OrdinalIgnoreCase keys, so lookups ignore the case of class
        /// names. Entries without a ClassName are skipped, and a later entry for the same class in
        /// the same table overwrites an earlier one.
        /// </summary>
        private static void InitializeDictionaries()
        {
            _pidDict = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            _p3DDict = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            _commonDict = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (_mapping == null)
            {
                return;
            }
            if (_mapping.MappingList != null)
            {
                foreach (ClassImagesMapping.ClassImageData image in _mapping.MappingList)
                {
                    if (!string.IsNullOrEmpty(image.ClassName))
                    {
                        bool isPID = false;
                        bool is3D = false;
                        if (!string.IsNullOrEmpty(image.ProjectPartType))
                        {
                            // ToLower etc. is roughly 3 times slower than IndexOf with StringComparison
                            isPID = image.ProjectPartType.IndexOf("PID", 0, StringComparison.OrdinalIgnoreCase) >= 0;
                            is3D = image.ProjectPartType.IndexOf("3D", 0, StringComparison.OrdinalIgnoreCase) >= 0;
                        }
                        // Substring matches decide the table. 'PID' alone goes to the PID table
                        // and '3D' alone to the 3D table, while text with both, with neither, or
                        // an empty type lands in the common table.
                        if ((isPID && is3D) || (!isPID && !is3D))
                        {
                            _commonDict[image.ClassName] = image.ImageName;
                        }
                        else if (isPID)
                        {
                            _pidDict[image.ClassName] = image.ImageName;
                        }
                        else if (is3D)
                        {
                            _p3DDict[image.ClassName] = image.ImageName;
                        }
                    }
                }
            }
        }
    }
}
