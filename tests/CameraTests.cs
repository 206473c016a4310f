using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Dralenix;
using Obdalia;
using Xunit;

namespace Tests
{
    public class CameraTests
    {
        [Fact]
        public void GetImageReturnsTheSavedFrame()
        {
            Mtasc.Init(AppDomain.CurrentDomain.BaseDirectory, "Dralenix", new CMtAppProp());
            CamiCube cam = new CamiCube();
            try
            {
                using (Image img = cam.GetImage())
                {
                    Assert.Equal(new Size(1280, 1024), img.Size);
                }

                // a save that fails gives no image
                string imagePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dralenix", "ctmp.jpg");
                File.Delete(imagePath);
                Directory.CreateDirectory(imagePath);
                try
                {
                    DralenixTests.CloseDialogsSoon();
                    Assert.Null(cam.GetImage());
                }
                finally
                {
                    Directory.Delete(imagePath);
                }
            }
            finally
            {
                // The camera thread must not outlive the test.
                typeof(CamiCube).GetMethod("stopCam", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cam, null);
            }
        }
    }
}
