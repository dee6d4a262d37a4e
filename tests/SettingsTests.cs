/*
 * Checks how MainForm.FindLanguage chooses its text, and how TFileIO recovers when reading
 * settings: first the main file, then its backup, then the defaults of a new TParam.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void FindLanguageTakesTurkishOnlyForTheExactName()
        {
            // Only the exact name "Türkçe" picks the first text. "English" and an empty name both
            // give the second.
            Assert.Equal("Dil", MainForm.FindLanguage("Türkçe", "Dil", "Language"));
            Assert.Equal("Language", MainForm.FindLanguage("English", "Dil", "Language"));
            Assert.Equal("Language", MainForm.FindLanguage("", "Dil", "Language"));
        }

        [Fact]
        public void ReadFallsBackFromABrokenFileToTheBackupThenToDefaults()
        {
            string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dir);
            TFileIO<TParam> IO = new TFileIO<TParam>(Path.Combine(Dir, "Param.xml"));
            TParam P = new TParam();
            P.COMPort = "/dev/ttyUSB7";
            P.Dil = "English";
            IO.Write(P);
            Assert.Equal("/dev/ttyUSB7", IO.Read(new XmlSerializer(typeof(TParam))).COMPort);

            File.WriteAllText(IO.FileName, "<broken");
            // Read still returns English after the main file is broken, so the earlier Write must
            // have left a backup copy.
            Assert.Equal("English", IO.Read(new XmlSerializer(typeof(TParam))).Dil);

            File.WriteAllText(IO.BackupName(), "<broken");
            TParam D = IO.Read(new XmlSerializer(typeof(TParam)));
            Assert.Equal("COM1", D.COMPort);
            Assert.Equal("Türkçe", D.Dil);
            // Writes the defaults back over the broken main file.
            IO.Write(D, IO.FileName);
        }
    }
}
