/*
 * Exercises the main DataLink window and its child windows against a simulated meter created for
 * each test, using the statically imported App helpers. Start opens the main form, Call invokes a
 * private handler by name with a sender and event arguments, Get reads a private field, and Tick
 * is called on the form between steps. Each test builds a Meter inside a using block, so the meter
 * exists only while the assertions that need it run. The form is closed after the block in every
 * test. Commands sent to the meter are checked by reading its DataFile or FirmwareFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLink;
using Xunit;
using static DataLink.Tests.App;

namespace DataLink.Tests
{
    public class WindowsTests
    {
        [Fact]
        public void Analysis_ReadsFieldsAndTemplatesAndWritesChanges()
        {
            frmDataLink form = Start();
            using (Meter meter = new Meter("76"))
            {
                Tick(form);
                Call(form, "btnAnalysis_Click", null, EventArgs.Empty);
                Tick(form);
                frmAnalysis analysis = Get<frmAnalysis>(form, "_frmAnalysis");
                ListView table = Get<ListView>(analysis, "lstDataTable");
                // The expected counts and cell texts come from the data the Meter is built with
                // for "76".
                Assert.Equal(28, table.Items.Count);
                Assert.Equal(new[] { "Method", "Method A", "SI", "", "", "" }, table.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
                // Rows 8 and 9 carry "SI" in different columns among 2 to 5, so each of those
                // columns is checked separately rather than whole rows.
                Assert.Equal(new[] { "SI", "", "", "" }, new[] { 2, 3, 4, 5 }.Select(c => table.Items[8].SubItems[c].Text));
                Assert.Equal(new[] { "", "SI", "", "" }, new[] { 2, 3, 4, 5 }.Select(c => table.Items[9].SubItems[c].Text));
                // Template 2 starts undefined, so the later assertion that it is defined shows the
                // template edit reached the device state.
                Assert.False(clsShared.Device.Templates[2].isDefined);

                // RequestType 1 edits a field named by parameter, while RequestType 2 edits a
                // template whose FieldParameterName is "4"; both arrive as closed input forms with
                // Saved set.
                Call(analysis, "frmInput_FormClosed", new frmInputString { RequestType = 1, FieldParameterName = "Analysis_Method", FieldValue = "Method B", Saved = true }, null);
                Call(analysis, "frmInput_FormClosed", new frmInputString { RequestType = 2, FieldParameterName = "4", FieldValue = "New", Saved = true }, null);
                Tick(form);
                string data = File.ReadAllText(meter.DataFile);
                Assert.Contains("GET 502=Method B", data);
                Assert.Contains("GET 630.2=New", data);
                // Saving the template name also writes a second template line, here all zeros,
                // which the test expects alongside the name.
                Assert.Contains("GET 633.2=0000000000000000", data);
                // The grid shows the new method only after the refresh timer handler runs and the
                // form ticks again.
                Call(analysis, "tmrRefresh_Tick", null, EventArgs.Empty);
                Tick(form);
                Assert.Equal("Method B", table.Items[2].SubItems[1].Text);
                Assert.True(clsShared.Device.Templates[2].isDefined);
            }
            form.Close();
        }

        [Fact]
        public void AnalysisRows_FollowTheModelAndKeepTheirMaskBits()
        {
            frmDataLink form = Start();
            using (Meter meter = new Meter("76"))
            {
                // The model value in the meter's data is replaced before the first tick, so the
                // analysis rows are built for "67" instead of "76".
                File.WriteAllText(meter.DataFile, File.ReadAllText(meter.DataFile).Replace("RMD 102=76", "RMD 102=67"));
                Tick(form);
                clsShared.Device.Command_GetAnalysis();
                // The row list and the voice list must stay the same length, 22 each for this
                // model.
                Assert.Equal(22, clsShared.Device._ATL.Count);
                Assert.Equal(22, form.trnStr_AnalysisVoice.Count);
                Assert.Equal("Analysis_COND_Sensor_Id", clsShared.Device.Parameters("Analysis")[9]);
                // Row 9 maps to bit 0x80 of mask byte 1, and row 21 lies in mask byte 3, so the
                // test pins where the mask bits land.
                Assert.Equal(1, clsShared.Device._ATL[9].TemplateMaskByteId);
                Assert.Equal(0x80, clsShared.Device._ATL[9].TemplateMaskByteBit);
                Assert.Equal(3, clsShared.Device._ATL[21].TemplateMaskByteId);
            }
            form.Close();
        }

        [Fact]
        public void AuditTrail_DescribesEveryEvent()
        {
            frmDataLink form = Start();
            using (new Meter("76"))
            {
                Tick(form);
                Call(form, "btnAuditTrail_Click", null, EventArgs.Empty);
                Tick(form);
                ListView table = Get<ListView>(Get<frmAuditTrail>(form, "_frmAuditTrail"), "lstDataTable");
                Assert.Equal(13, table.Items.Count);
                // Row 1 holds the event name, the user as name with nick, and the change with its
                // old and new value.
                Assert.Equal(new[] { "Modified Menu (pH)", "Mario Rossi (MR)", "Buffer set (Standard -> NIST)" }, new[] { 1, 2, 3 }.Select(c => table.Items[1].SubItems[c].Text));
                Assert.Equal("Calibration (COND)", table.Items[7].SubItems[1].Text);
                Assert.Equal("Cell constant 0.98  1413 µS/cm", table.Items[7].SubItems[3].Text);
                // Profile events spell out type, name and nick in one text cell.
                Assert.Equal("New Profile:    - Type: Guest    - Name: Ospite    - Nick: GU", table.Items[8].SubItems[3].Text);
                Assert.StartsWith("OLD Profile Data:    - Type: User    - Name: Luca V.", table.Items[9].SubItems[3].Text);
                Assert.Equal("(password change)", table.Items[10].SubItems[3].Text);
                Assert.Equal(new[] { "Profile (Logout)", "OLD", "" }, new[] { 1, 2, 3 }.Select(c => table.Items[12].SubItems[c].Text));
                // The test expects profile id 9 to resolve to UNKNOWN.
                Assert.Equal(clsDevice.enm_ProfileType.UNKNOWN, clsShared.GetProfileFromId(9).ProfileType);
            }
            form.Close();
        }

        [Fact]
        public void Utility_StaysLockedAndKeepsTheLog()
        {
            frmDataLink form = Start();
            // Credentials are not remembered, and the assistance lock values must all be null
            // before the meter connects.
            DataLink.Properties.Settings.Default.RememberCredentials = "0";
            Assert.Null(clsShared.AssistanceLockUsername);
            Assert.Null(clsShared.AssistanceLockPassword);
            Assert.Null(clsShared.AssistanceLockPasswordBootLoaderEnabled);
            using (new Meter("76"))
            {
                Tick(form);
                // Logged commands appear with spaced characters, one line for the sent command and
                // one for the reply.
                Assert.Contains(clsShared.Logger.Items, line => line.EndsWith(" - BOT: R M D   1 0 1 EOC"));
                Assert.Contains(clsShared.Logger.Items, line => line.Contains(" - R M D   1 0 1 \r S G 9 8 x : EOT"));
            }
            // The utility window opens after the meter is disposed, so it must still show the log
            // kept from the session.
            Call(form, "pctLog_Click", null, EventArgs.Empty);
            frmUtility utility = Get<frmUtility>(form, "_frmUtility");
            Assert.True(Get<Panel>(utility, "pnlLock").Visible);
            // The log box must contain at least the most recent logger line.
            Assert.Contains(clsShared.Logger.Items.Last(), Get<TextBox>(utility, "txtLog").Text);
            TextBox limit = Get<TextBox>(utility, "txtLogLimit");
            limit.Text = "50";
            Call(utility, "btnSetLogLimit_Click", null, EventArgs.Empty);
            // The limit typed into the box is stored in the settings as text.
            Assert.Equal("50", DataLink.Properties.Settings.Default.LogLimit);
            form.Close();
        }

        [Fact]
        public void SerialNumberAndFirmware_ReachTheMeter()
        {
            frmDataLink form = Start();
            using (Meter meter = new Meter("76"))
            {
                Tick(form);
                frmSerialNumber serialNumber = new frmSerialNumber();
                serialNumber.FieldValue = "SN-000099999";
                Call(serialNumber, "btnSave_Click", null, EventArgs.Empty);
                Assert.Contains("GET 121=SN-000099999", File.ReadAllText(meter.DataFile));
                Tick(form);
                Assert.Equal("SN-000099999", form.lblSerialNumber.Text);

                // The 1000 bytes go in 240-byte chunks at offsets 0, 240, 480, 720 and 960, so
                // five calls are made and the last carries 40 bytes.
                byte[] firmware = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
                Assert.True(clsShared.Device.Command_StartBootLoader(clsDevice.enmBootLoaderType.ACQ));
                Assert.True(clsShared.Device.Command_StartFwUpdate());
                for (int i = 0; i < firmware.Length; i += 240)
                    Assert.True(clsShared.Device.Command_SendFwData(firmware.Skip(i).Take(240).ToList()));
                Assert.True(clsShared.Device.Command_EndFwUpdate());
                Assert.Equal(firmware, File.ReadAllBytes(meter.FirmwareFile));

                Call(form, "pctLog_Click", null, EventArgs.Empty);
                frmUtility utility = Get<frmUtility>(form, "_frmUtility");
                // The label is assigned the path of firmware.hex next to the meter's firmware
                // file, and the same firmware is written there.
                File.WriteAllBytes(Get<Label>(utility, "lblFilePath").Text = Path.Combine(Path.GetDirectoryName(meter.FirmwareFile), "firmware.hex"), firmware);
                // The start index is set to the firmware length, so both clicks begin past the
                // last byte and the firmware file must stay unchanged.
                Get<NumericUpDown>(utility, "inmStartIndex").Value = firmware.Length;
                Call(utility, "btnBoot_SendNextData_Click", null, EventArgs.Empty);
                Call(utility, "btnBoot_SendNextData_Click", null, EventArgs.Empty);
                Assert.Equal(firmware, File.ReadAllBytes(meter.FirmwareFile));
                // After the boot loader steps, the connection check must still succeed.
                Assert.True(clsShared.Device.CheckConnection(false));
            }
            form.Close();
        }
    }
}
