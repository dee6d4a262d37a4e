/*
 * Holds the application's saved settings and loads or saves them as XML through TFileIO, in a
 * fixed folder under the user's documents folder.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;


namespace CeviriciKonfigurasyon
{
    public class TParam : MyBlock, MyBlockInterface
    {
        public string Code;
        public string COMPort;
        public string Dil;
        public int DeviceID;
          

         public TParam() 
         {
             Default();
             Init();
         }

         public void Default()
         {
             Code = "10"; //eski program uyumlu calissin diye
             COMPort = "COM1";
             Dil = "Türkçe";
         }

         public void Init()
         {
             
         }


         /// <summary>
         /// Does nothing, so when TFileIO calls it after falling back to a backup or a default, no
         /// file is written. Saving goes through WriteToFileDirect.
         /// </summary>
         public void WriteToFile()
         { 
         
         }

        public void WriteToFileDirect()
         {
             TFileIO<TParam> IO;
             // Held during the write so that other code locking MainForm.lockerParam waits while
             // the file and its backup are rewritten.
             lock (MainForm.lockerParam)
             {
                 IO = new TFileIO<TParam>(FileName());
                 IO.Write(this);
             }
         }


         public static TParam CopyofObject(TParam P)
         {
             // Shallow copy. Since the fields are strings and an int, reassigning a field on the
             // copy leaves the original unchanged.
             return (TParam)P.MemberwiseClone();
         }

         public static TParam LoadFromFile(string FName, XmlSerializer CF)
         {
             TFileIO<TParam> IO = new TFileIO<TParam>(FName);
             return IO.Read(CF);
         }

         public static TParam LoadFromFile(XmlSerializer CF)
         {
             return LoadFromFile(FileName(), CF);
         }

         public static string FileName()
         {
             string Path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\QUARERIX\\EKC200Konfigurasyon\\";

             // Creates the folder on any call where it is missing, so callers can write to the
             // returned path directly.
             if (!System.IO.Directory.Exists(Path))
             {
                 System.IO.Directory.CreateDirectory(Path);

             }
 
             return Path + "Param.xml";
         }

    }
}
