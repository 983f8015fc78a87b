/*
 * Measures, for each block of audio samples, the signal power at 1200 Hz and 2200 Hz with the
 * Goertzel algorithm, and appends each block's pair of powers as a line of a CSV log. The
 * constructor computes both filter coefficients and opens the log. Each DetectAPRS call converts
 * its audio to short samples and fills a fixed-size buffer, whose fill index carries a partial
 * block over to the next call. Both filters run each time the buffer fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Alvas.Audio;

namespace Audio_File_Control
{
    class APRSDecoder
    {
        double[] goertzalCoefficients = new double[2];
        double sampleRate = 12000.0;
        double baudRate = 1200.0;
        short[] goertzalSamples;
        int indexInGoertzelArray;

        /// <summary>
        /// Block length is half a bit period: 12000 / 1200 / 2 = 5 samples.
        /// </summary>
        int NSamples
        {
            get
            {
                return (int)(sampleRate / baudRate / 2.0);
            }
        }

        StreamWriter sr;

        public APRSDecoder()
        {
            // Goertzel coefficient 2cos(2πf/fs); for 1200 Hz at 12000 Hz this is 2cos(π/5) ≈
            // 1.618.
            goertzalCoefficients[0] = 2.0 * Math.Cos(2.0 * Math.PI * 1200.0 / this.sampleRate);
            goertzalCoefficients[1] = 2.0 * Math.Cos(2.0 * Math.PI * 2200.0 / this.sampleRate);

            goertzalSamples = new short[NSamples];

            string logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Bluefield Labs\\TargetTrack\\Logs\\APRSText.csv";
            if (!File.Exists(logFilePath))
                sr = new StreamWriter(File.Create(logFilePath));
            else
                sr = File.AppendText(logFilePath);
        }

        public void DetectAPRS(IntPtr format, byte[] audioData)
        {
            List<double[]> goertzalOutput = new List<double[]>();
            double[] goertzalCurrent = new double[2];

            var shortData = AudioCompressionManager.RecalculateData(format, audioData, -1);

            int dataLeft = shortData.Length;
            int pos = 0;
            while (dataLeft > 0)
            {
                // Takes only the buffer's free room, or fewer if the input runs out. With 3 of 5
                // samples held and 10 arriving, this copies 2, then 5, and keeps 3 for the next
                // call.
                int copyLength = NSamples - indexInGoertzelArray;
                int length = shortData.Length - pos >= copyLength ? copyLength : dataLeft;

                Array.Copy(shortData, pos, goertzalSamples, indexInGoertzelArray, length);
                pos += length;
                indexInGoertzelArray += length;
                dataLeft -= length;

                if (indexInGoertzelArray == NSamples)
                {
                    // Resetting here starts the next block at the front of the buffer.
                    indexInGoertzelArray = 0;

                    // Search for 1200 and 2200 Hz
                    double[] goertzalQ1 = new double[2];
                    double[] goertzalQ2 = new double[2];
                    foreach (var sample in goertzalSamples)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            // Goertzel recurrence: new state = coefficient × previous state −
                            // state before that + sample.
                            double newQ0 = goertzalCoefficients[i] * goertzalQ1[i] - goertzalQ2[i] + sample;
                            goertzalQ2[i] = goertzalQ1[i];
                            goertzalQ1[i] = newQ0;
                        }
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        // Squared magnitude at the target frequency, taken from the last two
                        // filter states.
                        goertzalCurrent[i] = goertzalQ1[i] * goertzalQ1[i] + goertzalQ2[i] * goertzalQ2[i] - goertzalCoefficients[i] * goertzalQ1[i] * goertzalQ2[i];
                    }
                    // Cloned because goertzalCurrent is overwritten for every block.
                    goertzalOutput.Add((double[])goertzalCurrent.Clone());
                }
            }

            // Write goertzal output to a file
            foreach (var g in goertzalOutput)
            {
                // One line per block: the 1200 Hz power, then the 2200 Hz power.
                sr.WriteLine(g[0].ToString("0.00e00") + ", " + g[1].ToString("0.00e00"));
            }
            // Flushing pushes each call's lines to the file at once.
            sr.Flush();
        }
    }
}
