// Stand-in for the Unity engine, which is not to be had here: the texture members PixelPort calls,
// with LoadImage reading only a PNG's size from its header.
namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }

    public class Texture2D
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
        public FilterMode filterMode = FilterMode.Bilinear;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class ImageConversion
    {
        static readonly byte[] PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        /// <summary>
        /// Sizes the texture to the PNG's header and returns true; returns false and leaves the
        /// texture as it was for null or for bytes that are no PNG.
        /// </summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            for (int i = 0; i < PngSignature.Length; i++) if (data[i] != PngSignature[i]) return false;
            if (System.Text.Encoding.ASCII.GetString(data, 12, 4) != "IHDR") return false;
            tex.width = BigEndian(data, 16);
            tex.height = BigEndian(data, 20);
            return true;
        }

        static int BigEndian(byte[] data, int at) => data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
    }
}
