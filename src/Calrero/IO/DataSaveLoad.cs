using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using NativeWrapper = Calrero.IO.DataSaveLoad.WindowsNativeWrapper;

namespace Calrero.IO
{
    /// <summary>
    /// Saves and loads one object as an XML file. A save writes the temporary file first and then
    /// replaces the file with it, so an interrupted save leaves the previous file whole.
    /// </summary>
    public class DataSaveLoad<T>
    {
        private readonly string fileName;
        private readonly string temporaryFileName;
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(T));

        public DataSaveLoad(string fileName, string temporaryFileName)
        {
            this.fileName = fileName;
            this.temporaryFileName = temporaryFileName;
        }

        public void Save(T data)
        {
            using (var stream = new FileStream(temporaryFileName, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(stream, data);
            }

            try
            {
                if (!NativeWrapper.MoveFileEx(temporaryFileName, fileName,
                    NativeWrapper.MOVEFILE_REPLACE_EXISTING | NativeWrapper.MOVEFILE_WRITE_THROUGH))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            catch (DllNotFoundException)
            {
                ReplaceFileWithTemporaryFile();
            }
            catch (EntryPointNotFoundException)
            {
                ReplaceFileWithTemporaryFile();
            }
        }

        /// <summary>
        /// Where kernel32 is absent (Mono outside Windows), System.IO replaces the file instead.
        /// </summary>
        private void ReplaceFileWithTemporaryFile()
        {
            if (File.Exists(fileName))
            {
                File.Replace(temporaryFileName, fileName, null);
            }
            else
            {
                File.Move(temporaryFileName, fileName);
            }
        }

        public T Load()
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
