/*
 * Shows and edits a device's network settings, clock and hardware address. The overridden decoder
 * methods fill the fields from device replies, and edits go back through SendCommand with numeric
 * command codes. An edited address field is marked by turning its text red, and the port is
 * instead compared with savedIPPort. The Set handler sends only what is marked or changed, saves
 * the port and address in Settings, raises at most one change event, then clears the marks. IPv4
 * values travel as four bytes with the last octet first, and the port as two bytes with the low
 * byte first.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ObtaVex;
using ObtaVex.Properties;

namespace ObtaVex
{
    public partial class DFIPControl : DFParentControl
    {
        /// <summary>
        /// Port last read from or sent to the device; the port field counts as edited only while
        /// its value differs from this.
        /// </summary>
        int savedIPPort;
        /// <summary>
        /// Raised after Set changes the port, and only when there are subscribers; when it fires,
        /// IPAddressChanged does not.
        /// </summary>
        public event EventHandler IpPortChanged;
        public event EventHandler DHCPChanged;
        public event EventHandler IPAddressChanged;

        public DFIPControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses a text reply of carriage-return-separated "code,value" entries; codes other than
        /// 29 to 33 are ignored. The base decoder runs first, and the time group is shown only when
        /// DDF8000Detected is true.
        /// </summary>
        protected override void DFSettingsDecoder(Byte[] rcvdBytes)
        {
            base.DFSettingsDecoder(rcvdBytes);
            timeGroupBox.Visible = DDF8000Detected;

            String valueString = Encoding.ASCII.GetString(rcvdBytes);
            String[] valueStrings = valueString.Split((char)13);
            foreach (String strn in valueStrings)
            {
                String[] parmAndVal = strn.Split(',');
                switch (parmAndVal[0])
                {
                    case "29":  // IP DHCP enable
                        // Any value other than "0" counts as enabled. Setting Checked here fires
                        // CheckedChanged but not Click, so no command 29 is sent back.
                        dhcpEnabledCheckBox.Checked = parmAndVal[1] != "0";
                        break;
                    case "30":  // IP Address
                        ipAddressText.Text = parmAndVal[1].TrimStart('0');
                        break;
                    case "31":  // IP Gateway
                        ipGatewayText.Text = parmAndVal[1].TrimStart('0');
                        break;
                    case "32":  // IP Subnet Mask
                        ipSubnetMaskText.Text = parmAndVal[1].TrimStart('0');
                        break;
                    case "33":  // IP Port
                        ipPortText.Text = parmAndVal[1].TrimStart(' ');
                        // Value is read back from the field once it has parsed the text. The port
                        // is written to Settings only when it differs from the stored one, so
                        // repeated replies do not save again.
                        savedIPPort = ipPortText.Value;
                        if (savedIPPort != Settings.Default.IPPort)
                        {
                            Settings.Default.IPPort = savedIPPort;
                            Settings.Default.Save();
                        }
                        break;
                }
            }
        }

        protected override void IPAddressDecoder(Byte[] rcvdBytes)
        {
            ipAddressText.Text = rcvdBytes[3].ToString() + "." + 
                                                           rcvdBytes[2].ToString() + "." +
                                                           rcvdBytes[1].ToString() + "." +
                                                           rcvdBytes[0].ToString();
        }

        protected override void IPGatewayAddressDecoder(Byte[] rcvdBytes)
        {
            ipGatewayText.Text = rcvdBytes[3].ToString() + "." + rcvdBytes[2].ToString() + "." +
                                                                 rcvdBytes[1].ToString() + "." +
                                                                 rcvdBytes[0].ToString();
        }

        protected override void IPSubnetMaskDecoder(Byte[] rcvdBytes)
        {
            ipSubnetMaskText.Text = rcvdBytes[3].ToString() + "." +
                                                            rcvdBytes[2].ToString() + "." +
                                                            rcvdBytes[1].ToString() + "." +
                                                            rcvdBytes[0].ToString();
        }

        /// <summary>
        /// Byte 0 is the DHCP flag, followed by three four-byte groups (address, gateway, mask),
        /// each stored last octet first.
        /// </summary>
        protected override void DHCPStateDecoder(Byte[] rcvdBytes)
        {
            dhcpEnabledCheckBox.Checked = (rcvdBytes[0] != 0);
            ipAddressText.Text = rcvdBytes[4].ToString() + "." +
                                                           rcvdBytes[3].ToString() + "." +
                                                           rcvdBytes[2].ToString() + "." +
                                                           rcvdBytes[1].ToString();
            ipGatewayText.Text = rcvdBytes[8].ToString() + "." +
                                                            rcvdBytes[7].ToString() + "." +
                                                            rcvdBytes[6].ToString() + "." +
                                                            rcvdBytes[5].ToString();
            ipSubnetMaskText.Text = rcvdBytes[12].ToString() + "." +
                                                               rcvdBytes[11].ToString() + "." +
                                                               rcvdBytes[10].ToString() + "." +
                                                               rcvdBytes[9].ToString();
        }

        protected override void IPPortDecoder(Byte[] recvdBytes)
        {
            // Little-endian port: bytes {0x35, 0x08} give 0x0835 = 2101.
            ipPortText.Value = recvdBytes[0] + (recvdBytes[1] << 8);
            savedIPPort = ipPortText.Value;
        }

        /// <summary>
        /// Undoes the encoding in setTimeButton_click: byte 0 is the year minus 1900, and byte 2 is
        /// a zero-based month, so 2 displays as "03". Byte 1 is not read.
        /// </summary>
        protected override void SetTimeDecoder(Byte[] recvdBytes)
        {
            int year = recvdBytes[0] + 1900;
            dfYear.Text = year.ToString("D4");
            dfMonth.Text = (recvdBytes[2] + 1).ToString("D2");
            dfDay.Text = (recvdBytes[3]).ToString("D2");
            dfHour.Text = recvdBytes[4].ToString("D2");
            dfMin.Text = recvdBytes[5].ToString("D2");
            dfSec.Text = recvdBytes[6].ToString("D2");
        }
        
        /// <summary>
        /// Red text is the only record that this field was edited; setIPParametersButton_Click
        /// checks it to decide what to send.
        /// </summary>
        private void ipAddressText_Validated(object sender, EventArgs e)
        {
            setIPParametersButton.Enabled = true;
            ipAddressText.ForeColor = Color.Red;
        }

        private void ipGatewayText_Validated(object sender, EventArgs e)
        {
            setIPParametersButton.Enabled = true;
            ipGatewayText.ForeColor = Color.Red;
        }

        private void ipSubnetMaskText_Validated(object sender, EventArgs e)
        {
            setIPParametersButton.Enabled = true;
            ipSubnetMaskText.ForeColor = Color.Red;
        }

        /// <summary>
        /// Unlike the address fields, the port is marked only when its value really differs from
        /// savedIPPort.
        /// </summary>
        private void ipPortText_Validated(object sender, EventArgs e)
        {
            if (ipPortText.Value != savedIPPort)
            {
                setIPParametersButton.Enabled = true;
                ipPortText.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Sends the mask (32), gateway (31), port (33) and address (30) in that order, each only
        /// if it is marked or changed.
        /// </summary>
        private void setIPParametersButton_Click(object sender, EventArgs e)
        {
            Byte[] sendBytes;

            if (ipSubnetMaskText.ForeColor == Color.Red)
            {
                SendCommand(32, GetBytesFromIPAddress(ipSubnetMaskText));
            }
            if (ipGatewayText.ForeColor == Color.Red)
            {
                SendCommand(31, GetBytesFromIPAddress(ipGatewayText));
            }
            bool restartApp = false;
            if (ipPortText.Value != savedIPPort)
            {
                // Port split low byte first, matching IPPortDecoder: 2101 gives {0x35, 0x08}.
                sendBytes = new Byte[] {(byte)(ipPortText.Value & 0xff), (byte)((ipPortText.Value >> 8) & 0xff) };
                SendCommand(33, sendBytes);
                savedIPPort = ipPortText.Value;
                Settings.Default.IPPort = savedIPPort;
                Settings.Default.Save();
                Settings.Default.IPPort = ipPortText.Value;
                if (IpPortChanged != null)
                {
                    restartApp = true;
                }
            }
            if (ipAddressText.ForeColor == Color.Red)
            {
                sendBytes = GetBytesFromIPAddress(ipAddressText);
                SendCommand(30, sendBytes);
                // Only the address and port are stored in Settings; the gateway and mask are sent
                // but not saved.
                Settings.Default.IPAddress = ipAddressText.Text;
                Settings.Default.Save();
            }
            if (restartApp)
            {
                IpPortChanged(this, null);
            }
            else if ((ipAddressText.ForeColor == Color.Red) && (IPAddressChanged != null))
            {
                IPAddressChanged(this, null);
            }

            // Clears every edit mark so that the next Set sends nothing until a field is edited
            // again.
            setIPParametersButton.Enabled = false;
            ipGatewayText.ForeColor = ipSubnetMaskText.ForeColor = ipAddressText.ForeColor = ipPortText.ForeColor =
                                               SystemColors.WindowText;
        }

        private Byte[] GetBytesFromIPString(String ipString)
        {
            Byte[] sendBytes = new Byte[4];
            String[] ipComponents;
            ipComponents = ipString.Split('.');
            sendBytes[3] = Convert.ToByte(ipComponents[0]);
            sendBytes[2] = Convert.ToByte(ipComponents[1]);
            sendBytes[1] = Convert.ToByte(ipComponents[2]);
            sendBytes[0] = Convert.ToByte(ipComponents[3]);
            return(sendBytes);
        }

        private Byte[] GetBytesFromIPAddress(Galtebex.NumTextLibrary.IPText ipText)
        {
            Byte[] sendBytes = new Byte[4];
            String[] ipComponents;
            ipComponents = ipText.Text.Split('.');
            sendBytes[3] = Convert.ToByte(ipComponents[0]);
            sendBytes[2] = Convert.ToByte(ipComponents[1]);
            sendBytes[1] = Convert.ToByte(ipComponents[2]);
            sendBytes[0] = Convert.ToByte(ipComponents[3]);
            return (sendBytes);
        }

        /// <summary>
        /// Enter marks the field as edited at once, without waiting for focus to leave and fire
        /// Validated.
        /// </summary>
        private void ipAddressText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ipAddressText_Validated(this, null);
            }
        }

        private void ipGatewayText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ipGatewayText_Validated(this, null);
            }
        }

        private void ipPortText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ipPortText_Validated(this, null);
            }
        }

        private void ipSubnetMaskText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ipSubnetMaskText_Validated(this, null);
            }
        }

        /// <summary>
        /// Click occurs after Checked has toggled, so Checked already holds the new state. Only a
        /// user click sends command 29, and DHCPChanged is raised only when DHCP is turned on.
        /// </summary>
        private void dhcpEnabledCheckBox_Click(object sender, EventArgs e)
        {
            if (dhcpEnabledCheckBox.Checked)
            {
                SendCommand(29, (byte)1);
                if (DHCPChanged != null)
                {
                    DHCPChanged(this, null);
                }
            }
            else
            {
                SendCommand(29, (byte)0);
            }
        }

        /// <summary>
        /// Also runs when the decoders set Checked, so a device reply locks or unlocks the manual
        /// fields as well.
        /// </summary>
        private void dhcpEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ipGatewayText.Enabled =
                ipAddressText.Enabled =
                ipSubnetMaskText.Enabled = !dhcpEnabledCheckBox.Checked;
        }

        /// <summary>
        /// Shows the computer's clock in UTC, the same time base setTimeButton_click sends.
        /// </summary>
        private void ShowComputerTime()
        {
            DateTime currentTime = DateTime.Now.ToUniversalTime();
            Chour.Text = currentTime.Hour.ToString("D2");
            Cmin.Text = currentTime.Minute.ToString("D2");
            Csec.Text = currentTime.Second.ToString("D2");
        }

        private void setTimeButton_click(object sender, System.EventArgs e)
        {
            ShowComputerTime();
            DateTime utcTime = DateTime.Now.ToUniversalTime();
            Byte[] sendData = new Byte[7];
            // The year is sent as an offset from 1900, low byte then high byte, and the month is
            // sent zero-based. For example, March goes as 2.
            int year = utcTime.Year - 1900;
            sendData[0] = (Byte)(year & 0x00ff);
            sendData[1] = (Byte)(((year & 0xff00) >> 8) & 0x00ff);
            sendData[2] = (Byte)(utcTime.Month-1);
            sendData[3] = (Byte)utcTime.Day;
            sendData[4] = (Byte)utcTime.Hour;
            sendData[5] = (Byte)utcTime.Minute;
            sendData[6] = (Byte)utcTime.Second;
            SendCommand(0x37, sendData); // Set to DF
        }

        private void getTimeButton_click(object sender, System.EventArgs e)
        {
            ShowComputerTime();
            DateTime utcTime = DateTime.Now.ToUniversalTime();
            // Sends command 0x37 with a seven-byte payload that is all zero.
            Byte[] sendData = new Byte[7];
            sendData[0] = 0;
            sendData[1] = 0;
            SendCommand(0x37, sendData);
        }

        /// <summary>
        /// Each box is parsed as hexadecimal, and a value above FF or text that is not hex throws.
        /// Byte 0 comes from mac0TextBox, which sits rightmost in the layout, so the boxes read
        /// from right to left.
        /// </summary>
        private void setMacAddressBtn_Click(object sender, EventArgs e)
        {
            Byte[] macAddress = new Byte[6];
            macAddress[0] = Convert.ToByte(mac0TextBox.Text, 16);
            macAddress[1] = Convert.ToByte(mac1TextBox.Text, 16);
            macAddress[2] = Convert.ToByte(mac2TextBox.Text, 16);
            macAddress[3] = Convert.ToByte(mac3TextBox.Text, 16);
            macAddress[4] = Convert.ToByte(mac4TextBox.Text, 16);
            macAddress[5] = Convert.ToByte(mac5TextBox.Text, 16);
            SendCommand(0x42, macAddress);
        }
    }
}
