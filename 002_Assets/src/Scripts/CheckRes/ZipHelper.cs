/*
 * Unpacks a zip held in memory and returns the bytes of its first file entry, skipping directory
 * entries. A password is set only when pwd is non-empty. An archive that holds no file entry
 * throws InvalidDataException.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public static class ZipHelper
{
	// 解压只含一个文件的zip(如res/ab_cfg.json.zip)，返回该文件内容；pwd为空表示没有密码
	public static byte[] BytesDeCompass(byte[] bytes, string pwd)
	{
		using (ZipInputStream zis = new ZipInputStream(new MemoryStream(bytes)))
		{
			if (!string.IsNullOrEmpty(pwd))
			{
				zis.Password = pwd;
			}
			ZipEntry entry;
			while ((entry = zis.GetNextEntry()) != null)
			{
				if (!entry.IsFile)
				{
					continue;
				}
				using (MemoryStream ms = new MemoryStream())
				{
					zis.CopyTo(ms);
					return ms.ToArray();
				}
			}
		}
		throw new InvalidDataException("zip has no file entry");
	}
}
