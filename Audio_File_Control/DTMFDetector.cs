using System;

namespace Audio_File_Control
{
    /// <summary>
    /// Implements DTMF Tone detection for audio data
    /// </summary>
    public class DTMFDetector
    {
        /// <summary>
        /// The 8 DTMF tone frequencies
        /// </summary>
        private static double[] targetFreq = new double[] { 697.0, 770.0, 852.0, 941.0, 1209.0, 1336.0, 1477.0, 1633.0 };

        /// <summary>
        /// Defines an array of DTMF characters
        /// </summary>
        private static char[,] dtmfChars = new char[,]
        {
            { '1', '2', '3', 'A' },
            { '4', '5', '6', 'B' },
            { '7', '8', '9', 'C' },
            { '*', '0', '#', 'D' }
        };

        /// <summary>
        /// Holds the goertzel filter coefficents we use to detect the tone
        /// </summary>
        private double[] goertzalCoeff = new double[8];

        /// <summary>
        /// Represents the treshold at which we decide that a tone is present
        /// </summary>
        private double dtmfThreshold = 50000000000.0;

        /// <summary>
        /// Samples collected for the Goertzel algortithm
        /// (Will be an array holding samples equal to time of Goertzel Period)
        /// </summary>
        private short[] GoertzlSamples = null;

        /// <summary>
        /// The member that holds an index into the Goertzel Samples array
        /// </summary>
        private int indexInGoertzelArray = 0;

        /// <summary>
        /// Holds the row of the dial that the previously detected tone was part of
        /// </summary>
        private int previousRow = -1;

        /// <summary>
        /// Holds the col of the previously detected tone
        /// </summary>
        private int previousCol = -1;

        /// <summary>
        /// Holds the sample rate of the file we are scanning.
        /// </summary>
        private int sampleRate = 12000;

        /// <summary>
        /// Number of analysis blocks per second of audio; with the default 12000 Hz rate each block
        /// holds 12000 / 6 = 2000 samples.
        /// </summary>
        private int nSampleArrays = 6;

        /// <summary>
        /// Sets or gets the DTMF tone sensitivity
        /// </summary>
        public double DtmfThreshold
        {
            // Compared against the raw Goertzel power, which grows with the square of sample
            // amplitude and of block length, so a change in block size or rate shifts the right
            // threshold.
            get { return dtmfThreshold; }
            set { dtmfThreshold = value; }
        }

        /// <summary>
        /// Sets or gets the current sample rate of the audio file
        /// </summary>
        public int SampleRate
        {
            get { return sampleRate; }
            set
            {
                // The coefficients depend on the rate, so both they and the block array are
                // rebuilt; a partly filled block is discarded and indexInGoertzelArray is
                // reset.
                sampleRate = value;
                CalculateDTMFFilterCoefficients();
                GoertzlSamples = new short[NSamples];
                indexInGoertzelArray = 0;
            }
        }

        /// <summary>
        /// Sets or gets the number of arrays that comprise a second of audio
        /// </summary>
        public int NSampleArrays
        {
            get { return nSampleArrays; }
            // The block array is resized here and a partly filled block is discarded, so
            // NSamples always matches the array length.
            set
            {
                nSampleArrays = value;
                GoertzlSamples = new short[NSamples];
                indexInGoertzelArray = 0;
            }
        }

        /// <summary>
        /// Samples per analysis block, using integer division; a zero NSampleArrays throws here.
        /// </summary>
        private int NSamples
        {
            // For example 8000 / 6 gives 1333, dropping the remainder.
            get { return sampleRate / nSampleArrays; }
        }

        /// <summary>
        /// Tone detected event handler
        /// </summary>
        public event DTMFEventHandler DTMFToneDetected;

        /// <summary>
        /// Initialises an instance of the DTMFDetector class
        /// </summary>
        public DTMFDetector()
        {
            // Coefficients must exist before the first block is analysed, since they use
            // sampleRate.
            CalculateDTMFFilterCoefficients();
            // Calculate how many samples to collect
            GoertzlSamples = new short[NSamples];
        }

        /// <summary>
        /// Calculates Goertzel algorithm coefficients for the dtmf detection
        /// </summary>
        private void CalculateDTMFFilterCoefficients()
        {
            for (int x = 0; x < 8; x++)
            {
                // Goertzel coefficient 2cos(2*pi*f/fs); at 12000 Hz and 697 Hz this is
                // 2cos(0.365), about 1.868.
                goertzalCoeff[x] = 2.0 * Math.Cos(2 * Math.PI * targetFreq[x] / sampleRate);
            }
        }

        /// <summary>
        /// Detects if a DTMF tone is present
        /// </summary>
        /// <param name="format">pointer to the format of the audio data</param>
        /// <param name="audioData">audio samples to analyse</param>
        public void DetectDTMF(IntPtr format, byte[] audioData)
        {
            // One power value per target frequency, rows in 0..3 and columns in 4..7.
            double[] freqMagArray = new double[8];

            // Convert the audioData to linear PCM
            short[] lpcmData = Alvas.Audio.AudioCompressionManager.RecalculateData(format, audioData, -1);

            // We have to analyse the data in blocks equal to the period of block Goertzel to process all of it
            // How many samples do we start with?
            int count = lpcmData.Length;

            // We are going to copy part of the PCM array into the GoertzlSamples array (at SampleArrayIndex),
            // but we need to keep track of where we are in BOTH arrays as we progress
            int sampleArrayIndex = 0;

            // Consumes the whole input, carrying any partial block over to the next call through
            // indexInGoertzelArray.
            while (count > 0)
            {
                // First, copy the requested number of samples into the GoertzelArray

                // First, how many samples do we need to fill the GoertzelArray?
                int nRequiredSamples = NSamples - indexInGoertzelArray;

                // Next, if the SampleArray does not contain enough samples to fill the GoertzelArray, we have to copy all
                // of the samples left in the SampleArray. The value will therefore be, either the number of samples
                // left to fill the GoertzelArray, OR the number of samples left in SampleArray (whichever is smallest)
                int nSamplesToCopy = lpcmData.Length - sampleArrayIndex >= nRequiredSamples ? nRequiredSamples : count;

                // Now copy that number of Samples to the GoertzelArray at the correct position
                Array.Copy(lpcmData, sampleArrayIndex, GoertzlSamples, indexInGoertzelArray, nSamplesToCopy);

                // Update the indexes etc to avoid overflow errors and track progress
                sampleArrayIndex += nSamplesToCopy;
                // The Goertzel index persists between calls, so blocks can span several DetectDTMF
                // calls.
                indexInGoertzelArray += nSamplesToCopy;
                count -= nSamplesToCopy;

                // Check to see if we have a block equal to Goertzel period to analyse

                // Are we at a point where there is a full complement of samples for a block of Goertzel Processing?
                if (indexInGoertzelArray == NSamples)
                {
                    // Reset before analysis so the next copy starts a fresh block even if the
                    // analysis finds nothing.
                    indexInGoertzelArray = 0;

                    // Row and colum that the tone was found on
                    int rowOfFoundTone = -1;
                    // Both stay -1 unless some frequency in that group exceeds the threshold.
                    int colOfFoundTone = -1;

                    // Holds the previous filter state of the calculation
                    double[] q1 = new double[8];

                    // Holds the filter state before the previous one
                    double[] q2 = new double[8];

                    // Calculate row freq

                    // For each of the frequencies calculate the goertzel filter output, and
                    // then check to see if we reach the tone detection threshold
                    for (int x = 0; x < 4; x++)
                    {
                        // Calculate the goertzel algorithm analysis for a single frequency over the entire sample block
                        foreach (short currentSample in GoertzlSamples)
                        {
                            // Each frequency uses its own slot in q1 and q2, which start at zero
                            // for each block.
                            double q0 = (goertzalCoeff[x] * q1[x]) - q2[x] + currentSample;
                            q2[x] = q1[x];
                            q1[x] = q0;
                        }

                        // What's the magnitude of the frequency
                        freqMagArray[x] = (q1[x] * q1[x]) + (q2[x] * q2[x]) - goertzalCoeff[x] * q1[x] * q2[x];

                        // Check to see if we hit the tone threshold
                        if (freqMagArray[x] > dtmfThreshold)
                        {
                            // Record the row where we found the DTMF tone
                            rowOfFoundTone = x;
                            // The first row frequency over the threshold wins; later rows are not
                            // evaluated.
                            break;
                        }
                    }

                    // Calculate col freq

                    // For each of the frequencies calculate the goertzel filter output, and
                    // then check to see if we reach the tone detection threshold
                    // This loop is the same as the one above, except it runs over a different range of the frequency array
                    // and calculates the column as opposed to the row.
                    for (int x = 4; x < 8; x++)
                    {
                        // Calculate the goertzel algorithm analysis for a single frequency over the entire sample block
                        foreach (short currentSample in GoertzlSamples)
                        {
                            // Same recurrence as the row loop, applied to the column frequencies.
                            double q0 = (goertzalCoeff[x] * q1[x]) - q2[x] + currentSample;
                            q2[x] = q1[x];
                            q1[x] = q0;
                        }

                        // What's the magnitude of the frequency
                        freqMagArray[x] = (q1[x] * q1[x]) + (q2[x] * q2[x]) - goertzalCoeff[x] * q1[x] * q2[x];

                        // Check to see if we hit the tone threshold
                        if (freqMagArray[x] > dtmfThreshold)
                        {
                            // Record the col where we found the DTMF tone
                            colOfFoundTone = x - 4;
                            // The first column frequency over the threshold wins.
                            break;
                        }
                    }
                    // A key is only reported when both a row and a column tone are present in the
                    // same block.
                    if (colOfFoundTone != -1 && rowOfFoundTone != -1)
                    {
                        // Check to see if we just found that same tone - This happens when the period over which we scan is shorter than
                        // the duration of the DTMF tone - this is just a redundancy check
                        if (previousCol != colOfFoundTone || previousRow != rowOfFoundTone)
                        {
                            previousRow = rowOfFoundTone;
                            previousCol = colOfFoundTone;
                            // The previous key is recorded even when nobody is subscribed, so
                            // repeats stay suppressed.
                            if (DTMFToneDetected != null)
                            {
                                // Row and column index the 4x4 keypad table, giving one of 16
                                // characters.
                                DTMFToneDetected(this, new DTMFArgs(dtmfChars[rowOfFoundTone, colOfFoundTone]));
                            }
                        }
                    }
                    else
                    {
                        // Any block without a full tone pair clears the memory, so pressing the
                        // same key again after a gap is reported again.
                        previousRow = previousCol = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Delegate declaration for the DTMF event handler delegate
        /// </summary>
        /// <param name="sender">This class</param>
        /// <param name="e">Contains the DTMF tone</param>
        public delegate void DTMFEventHandler(object sender, DTMFArgs e);
    }

    /// <summary>
    /// Holds a DTMF Tone
    /// </summary>
    public class DTMFArgs : EventArgs
    {
        /// <summary>
        /// Holds the decoded DTMF Character
        /// </summary>
        private char decodedChar;

        /// <summary>
        /// Gets the decoded DTMF character
        /// </summary>
        public char DecodedChar
        {
            get { return decodedChar; }
        }

        /// <summary>
        /// Initialises an instance of the DTMFArgs class
        /// </summary>
        /// <param name="decodedChar">the DTMF character to store</param>
        public DTMFArgs(char decodedChar)
            : base()
        {
            // Stored once; the character is read-only afterwards.
            this.decodedChar = decodedChar;
        }
    }
}
