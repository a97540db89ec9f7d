/*
 * Handles small OS tasks: finding a local IPv4 address for display, and opening web addresses,
 * folders or programs. OpenUrl and OpenFolder catch every failure and pass the message to MT.Error
 * instead of throwing. Web addresses and existing folders go through ShellOpen, which uses
 * xdg-open on Unix and Process.Start elsewhere.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Avatar
{
    /// <summary>
    /// 本机信息，打开网址、目录和外部程序
    /// </summary>
    public static class SystemHelper
    {
        /// <summary>
        /// 本机第一个非回环的 IPv4 地址，没有时为 127.0.0.1
        /// </summary>
        public static string GetLocalIP()
        {
            try
            {
                // Addresses are searched across all adapters in the order the system lists them,
                // and the first IPv4 non-loopback one wins.
                IPAddress ip = NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .Select(a => a.Address)
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                if (ip != null) return ip.ToString();
            }
            catch (Exception)
            {
                //取不到网卡信息时按回环地址显示
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// 网址用浏览器打开，其它按程序名启动（如 calc.exe，在 PATH 中查找）
        /// </summary>
        public static void OpenUrl(string url)
        {
            try
            {
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                    || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                    || Directory.Exists(url))
                    ShellOpen(url);
                else
                    Process.Start(url);
            }
            catch (Exception ex)
            {
                MT.Error("无法打开 " + url + "：" + ex.Message);
            }
        }

        /// <summary>
        /// 用文件管理器打开目录
        /// </summary>
        public static void OpenFolder(string folder)
        {
            try
            {
                ShellOpen(folder);
            }
            catch (Exception ex)
            {
                MT.Error("无法打开目录 " + folder + "：" + ex.Message);
            }
        }

        /// <summary>
        /// Mono 下 Process.Start(网址或目录) 找不到关联程序，改为把它交给 xdg-open
        /// </summary>
        private static void ShellOpen(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            else
                Process.Start(target);
        }
    }
}
