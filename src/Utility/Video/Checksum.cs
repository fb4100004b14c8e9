using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Utility.Video
{
  ///<summary>Online Subtitles Checkusm Calculator</summary>
  public class Checksum
  {
    /// <summary>A Static Method to Create a Mirrored Byte Array like a Bitmap</summary>
    /// <param name="array">Byte Array to Be Inverted</param>
    /// <returns>Mirrored Byte Array</returns>
    protected static byte[] Invert(byte[] array)
    {
      if (array == null)
        return array;

      byte[] invertedArray = new byte[array.Length];
      for (int i = 0; i < array.Length; i++)
      {
        invertedArray[i] = array[array.Length - 1 - i];
      }
      return invertedArray;
    }

    /// <summary>Take the last certain no. of bytes from the array and return it</summary>
    /// <param name="array">Source array</param>
    /// <param name="length">no. of bytes to take from the last</param>
    /// <returns>Resulting array includes the bytes take from the last of the source arrary</returns>
    protected static byte[] GetLastBytes(byte[] array, int length)
    {
      if (array == null)
        return null;

      byte[] a = new byte[length];
      for (int i = 0; i < length; i++)
      {
        // length must not exceed array.Length, or the index goes negative and throws.
        a[i] = array[array.Length - length + i];
      }
      return a;
    }

    /// <summary>A Common method to compute MD5 hash value.</summary>
    /// <param name="path">File path of the movie file</param>
    /// <param name="length">No. of bytes to read from start of the movie file</param>
    /// <returns>No. of Hash Value of MD5 hash algorithm computed.</returns>
    protected static byte[] ComputeMD5FromFile(string path, long length)
    {
      try
      {
        using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
          byte[] byteArray = new byte[length];
          // A file shorter than 5 MB fills only part of the buffer, so only the bytes actually
          // read are hashed.
          int count = fs.Read(byteArray, 0, byteArray.Length);

          return new MD5CryptoServiceProvider().ComputeHash(byteArray, 0, count);
        }
      }
      catch
      {
        // A file that can't be read has no hash; the null makes Compute fail and return null.
        return null;
      }
    }

    /// <summary>Compute the control bytes and needed used by OpenSubtitles ActiveX Hash system.</summary>
    /// <param name="filePath">FilePath of the movie file</param>
    /// <returns>A hash value of 52 alphabets if successful. Else, returns NULL if failed.</returns>
    public static string Compute(string filePath)
    {
      try
      {
        if (!System.IO.File.Exists(filePath))
          return null;

        // Layout of the 26 bytes is byte 0 always zero, bytes 1-2 the runtime, bytes 3-8 the file
        // size, bytes 9-24 the MD5 and byte 25 the checksum, giving 52 hex characters.
        List<byte> control = new List<byte>(26);
        control.Insert(0, 0x00);

        VideoInfo video = new VideoInfo(filePath);
        short hours = video.RunTime;
        if (BitConverter.IsLittleEndian)
        {
          // Inverting on little-endian machines puts the runtime high byte first, so the output is
          // the same on either byte order.
          control.InsertRange(1, Invert(BitConverter.GetBytes(hours)));
        }
        else
        {
          control.InsertRange(1, BitConverter.GetBytes(hours));
        }

        long fileSize = new System.IO.FileInfo(filePath).Length;
        if (BitConverter.IsLittleEndian)
        {
          // Inverting makes the size big-endian, so the last six bytes are its low-order six bytes
          // and any higher bytes are dropped.
          control.InsertRange(3, GetLastBytes(Invert(BitConverter.GetBytes(fileSize)), 6));
        }
        else
        {
          control.InsertRange(3, GetLastBytes(BitConverter.GetBytes(fileSize), 6));
        }

        const int MAXLENGTH = 5 * 1024 * 1024; // 5242880 bytes;
        control.InsertRange(9, ComputeMD5FromFile(filePath, MAXLENGTH));

        int besoinASomme = 0;
        for (int i = 0; i < 25; i++)
        {
          besoinASomme += control[i];
        }

        // The checksum is the sum of bytes 0-24 modulo 256, so a sum of 300 gives 44 (0x2c). At
        // most 25 * 255 = 6375, so the int cannot overflow.
        control.Insert(25, Convert.ToByte(besoinASomme % 256));

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < control.Count; i++)
        {
          sb.AppendFormat("{0:x2}", control[i]);
        }

        return sb.ToString();
      } // end of try
      catch
      {
        return null;
      }
    }

    /// <summary>Validate if the control byte is valid with the 26 initial bytes based on a hash value.</summary>
    /// <param name="videoHash">Video Hash Value in 52 Alphabets</param>
    public static bool IsControlByteValid(string videoHash)
    {
      // Only the exact 52-character form of 26 bytes is accepted.
      if (String.IsNullOrEmpty(videoHash) || videoHash.Length != 52)
        return false;

      videoHash = videoHash.ToLower();
      int sommeControle = 0;

      try
      {
        byte[] bytesCalcMD5Partiel = new byte[26];
        for (int j = 0; j < bytesCalcMD5Partiel.Length; j++)
        {
          // A pair that is not valid hex throws, and the catch below turns that into false.
          bytesCalcMD5Partiel[j] = byte.Parse(videoHash.Substring(j * 2, 2), System.Globalization.NumberStyles.HexNumber);
        }

        for (int j = 0; j < 25; j++)
        {
          sommeControle += bytesCalcMD5Partiel[j];
        }

        return (bytesCalcMD5Partiel[25] == Convert.ToByte(sommeControle % 256));
      }
      catch
      {
        return false;
      }
    }

    #region Add Append String Method
    private static void AppendBytes(StringBuilder sb, byte[] bytes)
    {
      AppendBytes(sb, bytes, 0, true);
    }

    private static void AppendBytes(StringBuilder sb, byte[] bytes, int pos, bool invert)
    {
      if (invert)
      {
        // With invert set, pos skips that many bytes from the end, and the rest are written last
        // byte first.
        for (int i = bytes.Length - 1 - pos; i >= 0; i--)
        {
          sb.Append(bytes[i].ToString("x2"));
        }
        return;
      }
      else
      {
        for (int i = pos; i < bytes.Length; i++)
        {
          sb.Append(bytes[i].ToString("x2"));
        }
        return;
      }
    }
    #endregion
  }
}
