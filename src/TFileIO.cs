/*
 * Reads and writes XML-serialized settings objects, keeping a backup copy of each file in the same
 * folder. Reading tries the main file, then the backup, then falls back to a new default object.
 * Whenever the backup or a default is used, the object's WriteToFile hook is called. Writing saves
 * the same object to both the main file and the backup.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace CeviriciKonfigurasyon
{
    class TFiler
    {
    }

    public class MyBlock
    {

    }

    public interface MyBlockInterface
    {
        void WriteToFile();
    }

    /// <summary>
    /// T needs a parameterless constructor because a missing file is replaced by new T().
    /// </summary>
    public class TFileIO<T> where T : MyBlock, MyBlockInterface, new()
    {
        public string FileName;

        public string BackupName()
        {
            // For example, C:\data\Param.xml gives C:\data\BackupOfParam.xml.
            return Path.GetDirectoryName(FileName) + "\\BackupOf" + Path.GetFileName(FileName);
        }
        public TFileIO(string F)
        {
            FileName = F;
        }
        public T ReadBackUp(XmlSerializer CF)
        {
            try
            {
                T Res = Read(BackupName(), CF);
                Res.WriteToFile();
                return Res;
            }
            catch (Exception )
            {
                // An empty path never exists, so this call returns a new default object instead of
                // throwing.
                return Read("", CF);
            }
        }
        public T Read()
        {
            XmlSerializer CF = new XmlSerializer(typeof(T));
            return Read(CF);
        }

        public T Read(XmlSerializer CF)
        {
            try
            {
                T Res = Read(FileName, CF);
                // A missing main file never reaches this branch, because the three-argument Read
                // returns a default for it. The backup is used only when the main file exists but
                // fails to load or deserializes to null.
                if (Res == null) return ReadBackUp(CF);
                return Res;
            }
            catch (Exception)
            {
                return ReadBackUp(CF);
            }

        }
        public T Read(string FileName, XmlSerializer CF)
        {
            if (File.Exists(FileName))
            {
                FileStream Instream = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                MemoryStream Stream = new MemoryStream();
                // Setting the length sizes the buffer so the file's bytes can be read straight
                // into it. The position stays at 0, ready for deserializing.
                Stream.SetLength(Instream.Length);
                using (Instream)
                {
                    Instream.Read(Stream.GetBuffer(), 0, (int)Instream.Length);
                    T Res = (T)CF.Deserialize(Stream);
                    Stream.Close();
                    Stream = null;
                    return Res;
                }
            }
            else
            {
                T Res = new T();
                Res.WriteToFile();
                return Res;
            }
        }
        public void Write(T O, string File)
        {
            XmlSerializer CF = new XmlSerializer(typeof(T));
            using (FileStream stream = new FileStream(File, FileMode.Create, FileAccess.ReadWrite))
            {
                CF.Serialize(stream, O);
            }
        }
        public void Write(T O)
        {
            try
            {
                Write(O, FileName);
                // Written after the main file. If the main write throws, the backup keeps its old
                // contents and the error is only shown in a message box.
                Write(O, BackupName());
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        public void WriteFileOverMemory(T O)
        {
            try
            {
                WriteFileOverMemory(O, FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }


        public void WriteFileOverMemory(T O, string FileName)
        {
            XmlSerializer CF = new XmlSerializer(typeof(T));
            MemoryStream memoryStream = new MemoryStream();
            // The object is serialized once, and the same bytes are then copied to both files.
            CF.Serialize(memoryStream, O);

            FileStream stream = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite);

            memoryStream.WriteTo(stream);
            stream.Close();

            // The backup path comes from the FileName field, not from this method's parameter.
            FileStream backupStream = new FileStream(BackupName(), FileMode.Create, FileAccess.ReadWrite);
            memoryStream.WriteTo(backupStream);
            backupStream.Close();
            memoryStream.Close();
            memoryStream = null;
        }
    }
}
