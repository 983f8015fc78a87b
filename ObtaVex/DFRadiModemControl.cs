/*
 * Shows a direction finder's unit ID, standard deviation and position, and keeps them in step with
 * the shared DFSettings.dfSettings object. Replies come in through the overridden decoder methods,
 * either as single binary values or as a text settings block. Each decoder writes the value to its
 * on-screen field and then copies it into DFSettings.dfSettings. User edits go back out through
 * the inherited SetUnitID, SetStandardDeviation, SetLatitude and SetLongitude calls. GPGGA
 * sentences that pass through fill in the position and lock its fields against editing.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;

namespace ObtaVex
{
    public partial class DFRadiModemControl : DFParentControl
    {
        public DFRadiModemControl() {
            InitializeComponent();
        }

        /// <summary>
        /// All three radio buttons share this handler. They sit in one panel, so checking one
        /// unchecks another and the handler runs for both. It looks for whichever button is now
        /// checked and gives latitude and longitude the same format.
        /// </summary>
        private void formatRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (DMSRadioButton.Checked) {
                latitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.DMS;
                longitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.DMS;
            } else if (DMRadioButton.Checked) {
                latitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.DM;
                longitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.DM;
            } else if (decimalRadioButton.Checked) {
                latitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.Decimal;
                longitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.Decimal;
            }
        }

        /// <summary>
        /// The first byte holds the deviation in tenths, so a byte of 20 becomes 2.0.
        /// </summary>
        protected override void StandardDeviationDecoder(byte[] recvdBytes) {
            stdDevText.Value = (double)recvdBytes[0] / 10.0;
            DFSettings.dfSettings.StdDev = (float)stdDevText.Value;
        }

        /// <summary>
        /// The first byte is the unit ID, which fits the field's 0 to 255 range.
        /// </summary>
        protected override void UnitIDDecoder(byte[] recvdBytes) {
            dfIDText.Value = (int)recvdBytes[0];
            DFSettings.dfSettings.UnitID = recvdBytes[0];
        }

        /// <summary>
        /// The first four bytes are read as a single-precision float in the machine's byte order.
        /// </summary>
        protected override void LatitudeDecoder(byte[] recvdBytes) {
            latitudeDisplay.Value = new Galtebex.GeoConversion.Latitude((double)BitConverter.ToSingle(recvdBytes, 0));
            DFSettings.dfSettings.Latitude = (float)latitudeDisplay.Value.Value;
        }

        protected override void LongitudeDecoder(byte[] recvdBytes) {
            Galtebex.GeoConversion.Longitude l = new Galtebex.GeoConversion.Longitude((double)BitConverter.ToSingle(recvdBytes, 0));
            longitudeDisplay.Value = new Galtebex.GeoConversion.Longitude((double)BitConverter.ToSingle(recvdBytes, 0));
            DFSettings.dfSettings.Longitude = (float)l.Value;
        }

        /// <summary>
        /// The payload is ASCII lines separated by carriage returns, each in the form code,value.
        /// For example, "45,12\r44,2.5" sets unit ID 12 and deviation 2.5. Lines with any code
        /// other than 44 to 47 are ignored. A recognized code with no value after the comma throws
        /// when pair[1] is read.
        /// </summary>
        protected override void DFSettingsDecoder(byte[] rcvdBytes) {
            base.DFSettingsDecoder(rcvdBytes);
            string[] config = System.Text.Encoding.ASCII.GetString(rcvdBytes).Split('\r');

            foreach (string param in config) {
                string[] pair = param.Split(',');
                switch (pair[0]) {
                    // Standard Deviation
                    case "44": {
                            // convert NumberDecimalSeparator value to local before converting
                            stdDevText.Value = Double.Parse(pair[1],new System.Globalization.NumberFormatInfo(){ NumberDecimalSeparator=".",});
                            DFSettings.dfSettings.StdDev = (float)stdDevText.Value;
                            break;
                        }
                    // Unit ID
                    case "45": {
                            dfIDText.Value = Int32.Parse(pair[1]);
                            DFSettings.dfSettings.UnitID = dfIDText.Value;
                            break;
                        }
                    // DF Latitude
                    case "46": {
                            float tmpLatitude = float.Parse(pair[1],new System.Globalization.NumberFormatInfo(){ NumberDecimalSeparator=".",});
                            // Only values at or below 90 are applied; a larger value leaves the
                            // display and the settings unchanged.
                            if (tmpLatitude <= 90.0) {
                                latitudeDisplay.Value = new Galtebex.GeoConversion.Latitude((double)tmpLatitude);
                                DFSettings.dfSettings.Latitude = tmpLatitude;
                            }
                            break;
                        }
                    // DF Longitude
                    case "47":
                        {
                            float tmpLongitude = float.Parse(pair[1],new System.Globalization.NumberFormatInfo(){ NumberDecimalSeparator=".",});
                            // Only values below 180 are applied.
                            if (tmpLongitude < 180.0) {
                                longitudeDisplay.Value = new Galtebex.GeoConversion.Longitude((double)tmpLongitude);
                                DFSettings.dfSettings.Longitude = tmpLongitude;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Pressing Enter sends the ID at once, as leaving the field does. The null arguments are
        /// never read.
        /// </summary>
        private void dfIDText_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                dfIDText_Validated(this, null);
            }
        }

        private void dfIDText_Validated(object sender, EventArgs e) {
            SetUnitID(dfIDText.Value);
        }

        private void stdDevText_Validated(object sender, EventArgs e) {
            SetStandardDeviation(stdDevText.Value);
        }

        private void stdDevText_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                stdDevText_Validated(this, null);
            }
        }

        /// <summary>
        /// Sends the displayed latitude and then the longitude, each as a float.
        /// </summary>
        private void setPositionButton_Click(object sender, EventArgs e) {
            SetLatitude((float)latitudeDisplay.Value.Value);
            SetLongitude((float)longitudeDisplay.Value.Value);
        }

        /// <summary>
        /// The first byte is skipped and the rest is split on commas as an NMEA sentence. In GPGGA,
        /// field 2 is latitude as ddmm.mmmm, field 3 is N or S, field 4 is longitude as dddmm.mmmm
        /// and field 5 is E or W.
        /// </summary>
        protected override void SerialPortPassThrough(byte[] rcvdBytes) {
            string[] GPSArray = System.Text.Encoding.ASCII.GetString(rcvdBytes, 1, rcvdBytes.Length - 1).Split(',');
            if(GPSArray[0] == "GPGGA") {
                // Any failure is swallowed. If a later field fails to parse, a latitude written
                // before the failure stays on screen.
                try{ //only do this if it is a full string sent
                    if(GPSArray[1].Length > 0 && GPSArray[2].Length > 0){
                        // For example, "4807.038" splits into "48" and "07.038", giving 48 +
                        // 7.038/60 = 48.1173.
                        string DegreesString = GPSArray[2].Remove(2);
                        string MinutesString = GPSArray[2].Substring(2);

                        System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                        provider.NumberDecimalSeparator = ".";

                        double tmpLatitude = (double)Int32.Parse(DegreesString) + (double.Parse(MinutesString, provider) / 60);
                        if (GPSArray[3].Contains("S")) {
                            tmpLatitude = -tmpLatitude;
                        }
                        latitudeDisplay.Value = new Galtebex.GeoConversion.Latitude(tmpLatitude);
                        // Once a fix arrives, the position fields and the Set button are disabled,
                        // and nothing in this class enables them again.
                        latitudeDisplay.Enabled = false;

                        // Longitude has three degree digits: "01131.000" gives 11 + 31/60 =
                        // 11.5167.
                        DegreesString = GPSArray[4].Remove(3);
                        MinutesString = GPSArray[4].Substring(3);
                        double tmpLongitude = (double)Int32.Parse(DegreesString) + (double.Parse(MinutesString, provider) / 60);
                        if (GPSArray[5].Contains("W")) {
                            tmpLongitude = -tmpLongitude;
                        }
                        longitudeDisplay.Value = new Galtebex.GeoConversion.Longitude(tmpLongitude);
                        longitudeDisplay.Enabled = false;

                        setPositionButton.Enabled = false;
                    }
                } catch { //catch the out of bounds when two \r\n happen next to eachother, and ignor other spelling errors
                }
            }
        }
    }
}
