// Stand-in for the PlatformUtil device plug-in (Grant, SysUtil, Save2Gallery): the desktop has no runtime permissions, so they are granted unless a test's table says otherwise.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace PlatformUtil
{
    public class Grant
    {
        public enum PermissionState { GRANTED, DENY, DENY_DONT_ASK }
        public static Grant Instance { get; } = new Grant();
        // Answers by permission name; a missing name is granted.
        public readonly Dictionary<string, PermissionState> States = new Dictionary<string, PermissionState>();
        public bool inited { get; private set; }
        public void Initialize() => inited = true;
        public void CheckPermission(string permission, Action<PermissionState> callback) =>
            callback?.Invoke(States.TryGetValue(permission, out var s) ? s : PermissionState.GRANTED);
    }

    public class SysUtil
    {
        public static SysUtil Instance { get; } = new SysUtil();
        // Battery percentage from the machine's first battery; -1 when it has none (as Unity's batteryLevel).
        public int getBattery()
        {
            try
            {
                const string dir = "/sys/class/power_supply";
                if (Directory.Exists(dir))
                    foreach (var d in Directory.GetDirectories(dir, "BAT*"))
                        if (int.TryParse(File.ReadAllText(Path.Combine(d, "capacity")).Trim(), out int c)) return c;
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return -1;
        }
    }

    public class Save2Gallery
    {
        public static Save2Gallery Instance { get; } = new Save2Gallery();
        public static string GalleryPath => Path.Combine(Application.persistentDataPath, "Gallery");
        // Copies the picture into persistentDataPath/Gallery.
        public void doSave2Gallery(string path, Action<bool> callback)
        {
            bool ok = false;
            try
            {
                if (File.Exists(path))
                {
                    Directory.CreateDirectory(GalleryPath);
                    File.Copy(path, Path.Combine(GalleryPath, Path.GetFileName(path)), true);
                    ok = true;
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            callback?.Invoke(ok);
        }
        // No picture picker on the desktop: the pick comes back empty, as a cancelled one.
        public void getImagePath(int type, int fromType, Action<string> callback) => callback?.Invoke("");
    }
}
