using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
namespace DataLink
{
	public partial class frmDataLink : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
	
}

	namespace DataLink
	{
		public partial class frmDataLink
		{
            /// <summary>
            /// True when the on-screen measures differ from the ones the log started with. Order of
            /// items never matters.
            /// </summary>
            private bool CheckLogViewChanged()
            {
                bool flag = false;
                if (_CurrentShownMeasuresList.Count != _StartingLogMeasuresList.Count)
                {
                    flag = true;
                }
                // Equal counts but duplicates can still hide a difference, e.g. current {a,a}
                // against starting {a,b} passes this loop; the reverse loop then finds b missing.
                if (!flag)
                {
                    for (int i = 0; i < _CurrentShownMeasuresList.Count; i++)
                    {
                        if (!_StartingLogMeasuresList.Contains(_CurrentShownMeasuresList[i]))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                // Membership only: with equal counts, {a,a,b} and {a,b,b} count as unchanged.
                if (!flag)
                {
                    for (int j = 0; j < _StartingLogMeasuresList.Count; j++)
                    {
                        if (!_CurrentShownMeasuresList.Contains(_StartingLogMeasuresList[j]))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }


            public void UpdatesAvailable(bool updateAvailable, bool showUpdateRequest)
            {
                // Label follows the flag even when no prompt is shown.
                lblUpdate.Visible = updateAvailable;
                if (showUpdateRequest)
                {
                    ShowUpdateRequest();
                }
            }


            public void SelectLanguage()
            {
                DataLink.frmLanguage langForm = new frmLanguage();
                langForm.ShowDialog();
            }


            public bool DeviceManagement_Pause()
            {
                bool flag = false;
                // Pending window messages, including queued timer ticks, run before the flag is
                // read.
                System.Windows.Forms.Application.DoEvents();
                // When clsShared.DeviceManagement is true, the timer keeps running and the caller
                // gets false.
                if (DataLink.clsShared.DeviceManagement == false)
                {
                    tmrDeviceManagement.Stop();
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                return flag;
            }



            public void DeviceManagement_Restart()
            {
                tmrDeviceManagement.Start();
            }

            private void pctLog_Click(object sender, EventArgs e)
            {

            }

        }
	}
