// Stand-in for the rest of the Unity engine that src/ calls: Time, Screen, Resources (the art is
// missing, so a load gives a blank placeholder sprite), PlayerPrefs (kept in memory), Debug,
// WaitForSeconds, Touch and RaycastHit (declared only), Texture2D (no screen: ReadPixels leaves the
// pixels blank and, as the engine does, logs an error for a rectangle that leaves the screen or the
// texture; EncodeToPNG writes a real PNG), and the Android bridge (the phone is not here:
// each call is logged with its arguments). UnityEngine.UI and UnityEngine.SceneManagement are
// imported by src/ and left empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    // A host sets the screen's size.
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            Sprite placeholder = new Sprite();
            placeholder.name = path;
            return placeholder as T;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Touch
    {
    }

    public struct RaycastHit
    {
    }

    public enum TextureFormat
    {
        RGB24
    }

    public class Texture2D : Object
    {
        readonly int width, height;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
            if (source.x < 0 || source.y < 0 || source.x + source.width > Screen.width
                || source.y + source.height > Screen.height || destX + source.width > width || destY + source.height > height)
                Console.Error.WriteLine("ReadPixels: trying to read pixels out of bounds");
        }

        public void Apply()
        {
        }

        // An 8-bit RGB PNG of the texture's size; its pixels are blank.
        public byte[] EncodeToPNG()
        {
            MemoryStream rows = new MemoryStream();
            using (ZLibStream z = new ZLibStream(rows, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++) z.Write(new byte[1 + 3 * width], 0, 1 + 3 * width);
            byte[] header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;
            header[9] = 2;
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", rows.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteInt(byte[] buffer, int at, int value)
        {
            buffer[at] = (byte)(value >> 24);
            buffer[at + 1] = (byte)(value >> 16);
            buffer[at + 2] = (byte)(value >> 8);
            buffer[at + 3] = (byte)value;
        }

        static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] chunk = new byte[12 + data.Length];
            WriteInt(chunk, 0, data.Length);
            for (int i = 0; i < 4; i++) chunk[4 + i] = (byte)type[i];
            Array.Copy(data, 0, chunk, 8, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteInt(chunk, 8 + data.Length, (int)~crc);
            png.Write(chunk, 0, chunk.Length);
        }
    }

    public class AndroidJavaObject
    {
        readonly string javaName;

        public AndroidJavaObject(string javaName)
        {
            this.javaName = javaName;
        }

        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("Android: " + javaName + "." + fieldName);
            return (T)(object)new AndroidJavaObject(javaName + "." + fieldName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("Android: " + javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public override string ToString()
        {
            return javaName;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}
