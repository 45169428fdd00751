using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataLink;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLink.Tests
{
    /// <summary>
    /// The meter stand-in that tests/run.sh starts on /dev/ttyUSB0, answering from one of
    /// stubs/data's files while a test holds it; an empty data file makes it a meter that does
    /// not answer.
    /// </summary>
    public sealed class Meter : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string DataFile = Environment.GetEnvironmentVariable("DATALINK_METER_DATA");
        public readonly string FirmwareFile = Environment.GetEnvironmentVariable("DATALINK_METER_FIRMWARE");

        public Meter(string model)
        {
            File.Copy(Path.Combine(Root, "stubs", "data", "model" + model + ".txt"), DataFile, true);
            File.SetLastWriteTimeUtc(DataFile, DateTime.UtcNow);
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            File.WriteAllText(DataFile, string.Empty);
            if (clsShared.Device.SerialPort.IsOpen) clsShared.Device.SerialPort.Close();
        }
    }

    /// <summary>
    /// The main window as Program.Main builds it, shown, with its device tick run by hand.
    /// </summary>
    public static class App
    {
        public static frmDataLink Start()
        {
            DataLink.Properties.Settings.Default.Language = "0";
            frmDataLink form = new frmDataLink();
            Get<System.Windows.Forms.Timer>(form, "tmrDeviceManagement").Stop();
            form.Show();
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void Tick(frmDataLink form)
        {
            Call(form, "tmrDeviceManagement_Tick", null, EventArgs.Empty);
        }
    }
}
