namespace ObtaVex
{
    /// <summary>
    /// Expands G.711 A-law audio, one byte a sample, to 16-bit little-endian PCM.
    /// </summary>
    public static class ALawDecoder
    {
        public static void ALawDecode(byte[] alaw, out byte[] pcm16le)
        {
            pcm16le = new byte[alaw.Length * 2];
            for (int i = 0; i < alaw.Length; i++)
            {
                short sample = NAudio.Codecs.ALawDecoder.ALawToLinearSample(alaw[i]);
                pcm16le[2 * i] = (byte)sample;
                pcm16le[2 * i + 1] = (byte)(sample >> 8);
            }
        }
    }
}
