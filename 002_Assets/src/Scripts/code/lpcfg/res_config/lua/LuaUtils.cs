/*
 * Static helpers for file access, MD5 hashing, unpacking colours and rebinding skinned meshes to a
 * skeleton. The readers check that the file exists and return null instead of throwing when it is
 * missing; ReadFileAllLines returns an empty array instead. WriteFile and CopyFile create the
 * destination's parent directory before writing. Both skin methods follow the same path:
 * CollectBones maps each name under a root to a Transform, then FindBone resolves each name
 * through that map and throws if a name is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using daldarel.res;

namespace daldarel
{
	// Lua_Utils(daldarel.Utils)和C#各处共用的文件、颜色、换装工具
	public static class LuaUtils
	{
		public static bool IsFileExist(string path)
		{
			// A null or empty path counts as missing, so the readers built on this return null
			// instead of passing that path to the File APIs.
			return !string.IsNullOrEmpty(path) && File.Exists(path);
		}

		// 文件不存在时返回null
		public static byte[] ReadFile(string path)
		{
			if (!IsFileExist(path))
			{
				return null;
			}
			return File.ReadAllBytes(path);
		}

		// 同ReadFile，但允许文件正被别处打开写入(例如正在写的日志)
		public static byte[] ReadFile2(string path)
		{
			if (!IsFileExist(path))
			{
				return null;
			}
			// The open must allow what other handles already hold; without ReadWrite sharing,
			// opening a file that a writer still has open fails with an IOException.
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (MemoryStream ms = new MemoryStream())
			{
				fs.CopyTo(ms);
				return ms.ToArray();
			}
		}

		public static void WriteFile(string path, byte[] data)
		{
			CreateParentDirectory(path);
			// A null data argument writes an empty file instead of throwing.
			File.WriteAllBytes(path, data ?? new byte[0]);
		}

		public static string ReadJsonFile(string path)
		{
			if (!IsFileExist(path))
			{
				return null;
			}
			return File.ReadAllText(path, Encoding.UTF8);
		}

		// 读可写目录下的配置文件(debug_dlt、abloader_bundle_cfg...)，不存在时返回空数组
		public static string[] ReadFileAllLines(string name)
		{
			// Callers pass a name, and GetGoodPathForWrite turns it into the path that is checked
			// and read here.
			string path = ResUtils.GetGoodPathForWrite(name);
			if (!File.Exists(path))
			{
				return new string[0];
			}
			return File.ReadAllLines(path);
		}

		public static void CopyFile(string src, string dest, bool overWrite)
		{
			CreateParentDirectory(dest);
			// File.Copy still throws if dest exists and overWrite is false; creating the parent
			// first only means a missing folder does not cause a failure.
			File.Copy(src, dest, overWrite);
		}

		public static void DeleteFile(string path)
		{
			if (File.Exists(path))
			{
				File.Delete(path);
			}
		}

		// contentOnly为true时只清空目录内容，保留目录本身
		public static void DeleteDirectory(string path, bool contentOnly)
		{
			if (!Directory.Exists(path))
			{
				return;
			}
			if (!contentOnly)
			{
				Directory.Delete(path, true);
				return;
			}
			// Top-level files are deleted one at a time and each subdirectory is deleted
			// recursively, so path itself stays in place.
			foreach (string file in Directory.GetFiles(path))
			{
				File.Delete(file);
			}
			foreach (string dir in Directory.GetDirectories(path))
			{
				Directory.Delete(dir, true);
			}
		}

		public static string GetStreamingAssetsPath()
		{
			return Application.streamingAssetsPath;
		}

		// 小写16进制md5，文件不存在时返回null；可在下载线程里调用
		public static string GetFileMD5(string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			using (MD5 md5 = MD5.Create())
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				byte[] hash = md5.ComputeHash(fs);
				StringBuilder sb = new StringBuilder(hash.Length * 2);
				for (int i = 0; i < hash.Length; i++)
				{
					// Each byte becomes two lowercase hex digits, so a 16-byte hash gives 32
					// characters; for example, byte 0x0A gives "0a".
					sb.Append(hash[i].ToString("x2"));
				}
				return sb.ToString();
			}
		}

		// 0xRRGGBBAA
		public static Color UintToColor(uint c)
		{
			// Example: 0xFF800040 gives r = 255/255 = 1, g = 128/255 ≈ 0.502, b = 0 and a = 64/255
			// ≈ 0.251.
			return new Color(((c >> 24) & 0xff) / 255f, ((c >> 16) & 0xff) / 255f, ((c >> 8) & 0xff) / 255f, (c & 0xff) / 255f);
		}

		public static bool PointInBounds(Bounds bounds, Vector3 pos)
		{
			return bounds.Contains(pos);
		}

		// 电量百分比，取不到时为-1
		public static int GetBatteryLevel()
		{
			return global::PlatformUtil.SysUtil.Instance.getBattery();
		}

		// 把smr的骨骼按名字换成tf下的同名节点
		public static void ReplaceSkinRenderBone(Transform tf, SkinnedMeshRenderer smr)
		{
			if (tf == null || smr == null)
			{
				throw new ArgumentNullException(tf == null ? "tf" : "smr");
			}
			Dictionary<string, Transform> boneMap = CollectBones(tf);
			// A null slot in the old bone array stays null in the new one. The new array is built
			// in full before it is assigned, so a missing bone throws before smr.bones changes.
			Transform[] oldBones = smr.bones;
			Transform[] bones = new Transform[oldBones.Length];
			for (int i = 0; i < oldBones.Length; i++)
			{
				if (oldBones[i] == null)
				{
					continue;
				}
				bones[i] = FindBone(boneMap, oldBones[i].name, tf);
			}
			smr.bones = bones;
			if (smr.rootBone != null)
			{
				smr.rootBone = FindBone(boneMap, smr.rootBone.name, tf);
			}
		}

		// 换装：tar上的SkinnedMeshRenderer换成res的网格和材质，骨骼绑定到go骨架下的同名节点
		public static void ReplaceSkinnedMesh(GameObject go, GameObject tar, AvatarRes res)
		{
			if (go == null || tar == null || res == null)
			{
				throw new ArgumentNullException(go == null ? "go" : tar == null ? "tar" : "res");
			}
			SkinnedMeshRenderer smr = tar.GetComponent<SkinnedMeshRenderer>();
			if (smr == null)
			{
				// A target without a SkinnedMeshRenderer gets one added here, so the method can
				// also be called on an object that has no renderer yet.
				smr = tar.AddComponent<SkinnedMeshRenderer>();
			}
			Dictionary<string, Transform> boneMap = CollectBones(go.transform);
			string[] boneNames = res.Bones ?? new string[0];
			Transform[] bones = new Transform[boneNames.Length];
			for (int i = 0; i < boneNames.Length; i++)
			{
				bones[i] = FindBone(boneMap, boneNames[i], go.transform);
			}
			// Mesh and bones are assigned only after every bone name has resolved. A missing root
			// bone name below still throws, but only after these assignments have been made.
			smr.sharedMesh = res.SkinnedMesh;
			smr.bones = bones;
			if (smr.rootBone != null)
			{
				smr.rootBone = FindBone(boneMap, smr.rootBone.name, go.transform);
			}
			List<Material> mtls = new List<Material>(5);
			AvatarRes.CollectMaterials(mtls, res);
			smr.sharedMaterials = mtls.ToArray();
		}

		private static Dictionary<string, Transform> CollectBones(Transform root)
		{
			Dictionary<string, Transform> map = new Dictionary<string, Transform>();
			Stack<Transform> stack = new Stack<Transform>();
			stack.Push(root);
			while (stack.Count > 0)
			{
				Transform t = stack.Pop();
				// The walk is depth-first, and children are pushed in reverse so they pop in child
				// order. When names repeat, the first Transform reached in that order is kept; for
				// example, with children A then B, a duplicate inside A wins over one inside B.
				if (!map.ContainsKey(t.name))
				{
					map[t.name] = t;
				}
				for (int i = t.childCount - 1; i >= 0; i--)
				{
					stack.Push(t.GetChild(i));
				}
			}
			return map;
		}

		private static Transform FindBone(Dictionary<string, Transform> boneMap, string name, Transform root)
		{
			Transform bone;
			if (name == null || !boneMap.TryGetValue(name, out bone))
			{
				// A null or unknown name stops the whole rebinding; the message gives both the
				// bone name and the root name.
				throw new Exception(string.Format("bone {0} not found under {1}", name, root.name));
			}
			return bone;
		}

		private static void CreateParentDirectory(string path)
		{
			string dir = Path.GetDirectoryName(path);
			// A bare file name has an empty directory part, so nothing is created for it.
			if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
		}
	}
}
