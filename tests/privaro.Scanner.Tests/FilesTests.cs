using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.EventArguments;
using privaro.Models;
using privaro.Repository;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace privaro.Scanner.Tests
{
    [Collection("Scanner")]
    public class FilesTests
    {
        private readonly ScannerFixture _scanner;

        public FilesTests(ScannerFixture scanner)
        {
            _scanner = scanner;
        }

        [Fact]
        public void ScanFiles_AreListedInTheirProjectAndDeleted()
        {
            var (scan, panorama) = _scanner.RunScan("Site B");
            var repo = TPSDKScanFilesRepo.SharedInstance;

            var projects = Fetch(Constant.ScanDataType.ScanProject, "Scan Project List Data");
            Assert.True(repo.EnterIntoProjectFolder((IFolderInfo)projects.Single(p => p.Name == "Site B")));
            Assert.Equal(new[] { scan.Path, panorama.Path }, Fetch(Constant.ScanDataType.ScanFile, "Scan List Data").Select(f => f.Path));
            Assert.True(Delete(scan).status);
            var left = Fetch(Constant.ScanDataType.ScanFile, "Scan List Data");
            Assert.True(repo.MoveToRootFolder());

            Assert.Empty(left);
        }

        [Fact]
        public void GalleryImages_AreEachCaptureOfThePanorama_AsFilesInAppData()
        {
            var (_, panorama) = _scanner.RunScan("Site Gallery");
            var files = new ScanFileUseCase();
            var gallery = new List<ScanImageInfo>();
            files.AddScanInfoWithPositionToList(gallery, panorama);
            var loaded = new ManualResetEventSlim();

            files.UpdateScanImagesInList(gallery, panorama, count => { if (count == gallery.Count) loaded.Set(); }, null);

            Assert.True(loaded.Wait(ScannerFixture.Timeout));
            var images = gallery.SelectMany(row => new[] { row.BottomImage, row.CenterImage, row.TopImage }).Where(image => image != "").ToList();
            Assert.Equal(panorama.NumberOfCaptures, images.Count);
            Assert.All(images, image => Assert.Equal(FileSystem.AppDataDirectory, Path.GetDirectoryName(image)));
            Assert.All(images, image => Assert.True(File.Exists(image)));
        }

        [Fact]
        public void AfterAFinishedScan_TheScannerIsIdleAndItsProjectIsDeleted()
        {
            var states = RecordScanStates();

            _scanner.RunScan("Site Finished");

            Assert.True(EndsWith(states, ScanState.Stopping, ScanState.Ready, ScanState.Idle));
            Assert.True(new ScannerStatusUseCase().IsScannerIdle());
            Assert.True(Delete(TPSDKScanFilesRepo.SharedInstance.GetFolderInfoForProject("Site Finished")).status);
        }

        [Fact]
        public void Delete_WhileScanning_IsNotAllowed_AndGoesThroughOnceTheStoppedScanIsIdle()
        {
            Assert.True(new ManageProjectUseCase().CreateNewProject("Site Busy"));
            var project = TPSDKScanFilesRepo.SharedInstance.GetFolderInfoForProject("Site Busy");
            var scanning = new ScanningUseCase();
            var states = RecordScanStates();
            _scanner.Simulator.TimeScale = 0.02;
            try
            {
                scanning.StartScanWithParam("Site Busy");
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Scanning, ScannerFixture.Timeout));

                var deleted = Delete(project);

                Assert.False(deleted.status);
                Assert.Equal("DeleteNotAllowed", deleted.failureReason);
            }
            finally
            {
                _scanner.Simulator.TimeScale = 0.002;
                scanning.StopScan();
                Assert.True(EndsWith(states, ScanState.Stopping, ScanState.CancelCompleted, ScanState.Idle));
            }
            Assert.True(new ScannerStatusUseCase().IsScannerIdle());
            Assert.True(Delete(project).status);
        }

        [Fact]
        public void FormatCard_DeletesAllProjects()
        {
            Assert.True(new ManageProjectUseCase().CreateNewProject("Site Formatted"));
            var formatted = new TaskCompletionSource<ScannerEventStatus>();
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "FormatSDCardStatus", (r, e) => formatted.TrySetResult(e));
            try
            {
                TPSDKScanFilesRepo.SharedInstance.FormatSDcard();

                Assert.True(formatted.Task.Wait(ScannerFixture.Timeout));
                Assert.True(formatted.Task.Result.status);
                Assert.Empty(Fetch(Constant.ScanDataType.ScanProject, "Scan Project List Data"));
            }
            finally
            {
                MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "FormatSDCardStatus");
            }
        }

        /// <summary>
        /// The scan states the app is told of from now on.
        /// </summary>
        private static List<ScanState> RecordScanStates()
        {
            ScannerStatusRepo.SharedInstance.RegisterDataSource();
            var states = new List<ScanState>();
            TPSDKScanRepo.SharedInstance.ScanStateChanged += (s, e) => { lock (states) states.Add(e.State); };
            return states;
        }

        private static bool EndsWith(List<ScanState> states, params ScanState[] end)
        {
            return SpinWait.SpinUntil(() => { lock (states) return states.Skip(states.Count - end.Length).SequenceEqual(end); }, ScannerFixture.Timeout);
        }

        private List<IFileInfo> Fetch(Constant.ScanDataType type, string message)
        {
            var files = new TaskCompletionSource<List<IFileInfo>>();
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, List<IFileInfo>>(this, message, (r, list) => files.TrySetResult(list));
            try
            {
                TPSDKScanFilesRepo.SharedInstance.FetchScanData(type);
                Assert.True(files.Task.Wait(ScannerFixture.Timeout));
                return files.Task.Result;
            }
            finally
            {
                MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, List<IFileInfo>>(this, message);
            }
        }

        private ScannerEventStatus Delete(IFileInfo file)
        {
            var deleted = new TaskCompletionSource<ScannerEventStatus>();
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete", (r, e) => deleted.TrySetResult(e));
            try
            {
                new ManageScanFileUseCase().DeleteScanData(file);
                Assert.True(deleted.Task.Wait(ScannerFixture.Timeout));
                return deleted.Task.Result;
            }
            finally
            {
                MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete");
            }
        }
    }
}
