using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using privaro.Utility;
using Xunit;

namespace privaro.Tests
{
    public class ScanFileUtilsTests
    {
        [Theory]
        [InlineData("5b1a3c0e-0000-4000-8000-000000000001", "Site_5b1a3c0e-0000-4000-8000-000000000001.jpg")]
        [InlineData(null, "Site_43_1234567.jpg")]
        public void ThumbnailName_UsesTheUuidOrIdAndSize(string uuid, string expected)
        {
            var scan = new ScanFile { ScanId = 43, Size = 1234567, ScanUuid = uuid == null ? Guid.Empty : Guid.Parse(uuid) };

            Assert.Equal(expected, ScanFileUtils.GetScanThumnailImageName(scan, "Site"));
        }

        [Fact]
        public void ThumbnailName_NeedsAProject()
        {
            Assert.Equal(string.Empty, ScanFileUtils.GetScanThumnailImageName(new ScanFile { ScanId = 1 }, ""));
        }

        [Fact]
        public void DeletePanoramaImages_RemovesOnlyThatPanoramasImages()
        {
            var panorama = new PanoramaFile { Path = "Site_pano", CorrespondingScanId = 7, Size = 99 };
            var folder = FileUtils.GetAppDataDirectory();
            var own = Path.Combine(folder, ScanFileUtils.GetPanoramaImagePathComponent(panorama) + "0.jpg");
            var other = Path.Combine(folder, "Site_pano_PANORAMA_ID_8_99_0.jpg");
            File.WriteAllText(own, "");
            File.WriteAllText(other, "");

            Assert.True(ScanFileUtils.DeletePanoramaImages(panorama));
            Assert.False(File.Exists(own));
            Assert.True(File.Exists(other));
        }

        class ScanFile : IScanFileInfo
        {
            public int ScanId { get; set; }
            public Guid ScanUuid { get; set; }
            public uint Size { get; set; }
            public IScanParameter ScanParameter => null;
            public Stream PreviewImage() => null;
            public Stream Thumbnail() => null;
            public bool InstrumentLeveled => true;
            public int NumberOfPoints => 0;
            public DateTime Created => DateTime.Now;
            public FileType Type => default;
            public string Name => "Scan";
            public string Path => "Scan";
            public bool Locked => false;
        }

        class PanoramaFile : IPanoramaFileInfo
        {
            public int CorrespondingScanId { get; set; }
            public string Path { get; set; }
            public uint Size { get; set; }
            public int NumberOfCaptures => 0;
            public IEnumerable<ICaptureParameter> PanoramaParameter => null;
            public Stream Thumbnail(int position) => null;
            public DateTime Created => DateTime.Now;
            public FileType Type => default;
            public string Name => Path;
            public bool Locked => false;
        }
    }
}
