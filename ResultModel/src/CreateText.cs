/*
 * Holds text-output settings, three file paths, three temporary paths and three StreamWriters as
 * public fields. setFormSettingParam copies only fileType, saveText and tabkanma from another
 * instance and leaves the paths and writers untouched.
 */
using System.IO;
using System.Xml.Serialization;

using MelmeVo;

namespace ResultModel
{
    public class CreateText
    {
        public bool saveText;
        public string tabkanma;
        public string fileType;

        public string filePath;
        public string fileHsPath;
        public string fileResultPath;

        public string tempfilePath;
        public string tempfileHsPath;
        public string tempfileResultPath;

        public StreamWriter textfile;
        public StreamWriter textHsfile;
        public StreamWriter textResultfile;

        public CreateText()
        {
        }

        public void setFormSettingParam(CreateText ctxt)
        {
            this.fileType = ctxt.fileType;
            this.saveText = ctxt.saveText;
            this.tabkanma = ctxt.tabkanma;
        }

    }
}
