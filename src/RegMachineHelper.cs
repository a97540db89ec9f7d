/*
 * Derives a short code for this machine and checks a registration code against it. GetMachineCode
 * hashes the machine name, user name and one adapter address with SHA-256, and formats part of the
 * hash as grouped hex. CheckRegCode treats the Base64 code as an RSA signature with SHA-256 over
 * that text and verifies it with the embedded public key. CheckRegResult feeds it the code read
 * from the settings file.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 机器码和注册码。注册码是对机器码的 RSA 签名（Base64），程序只带公钥核对，
    /// 不附带任何注册码，也不提供生成注册码的功能
    /// </summary>
    public static class RegMachineHelper
    {
        //核对注册码用的公钥
        private const string PUBLIC_KEY = "<RSAKeyValue><Modulus>xO6Ar5tcYTaNWJ61V3r94HDi/jw4NFZQCOfjGmNwOWUyk+yDRKHbe/fsUWRWG6147dWVzcwESCQq915EGngs7tpNMU00V3uu/KfSUppewa1Wfv2winN5gHb7EhUoGwYVl6rLxqHoPnjtPHUbbadqnn+mPERopKKSmgn2GKddE7s=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// 本机机器码：计算机名、用户名和网卡地址的摘要，每次运行相同
        /// </summary>
        public static string GetMachineCode()
        {
            string mac = "";
            try
            {
                //按网卡名称排序取第一个非回环网卡的物理地址，保证每次取到同一块网卡
                mac = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .OrderBy(n => n.Name, StringComparer.Ordinal)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .FirstOrDefault(a => a.Trim('0') != "") ?? "";
            }
            catch (Exception)
            {
                //取不到网卡信息时只用计算机名和用户名
            }
            string hex = Sha256Hex(Environment.MachineName + "|" + Environment.UserName + "|" + mac);
            // Only the first 16 of the 64 hex digits are kept, in four groups; a hash starting
            // 1A2B3C4D5E6F7081 gives 1A2B-3C4D-5E6F-7081. Changing the inputs or this format
            // changes the code, so existing registration codes stop matching.
            return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
        }

        /// <summary>
        /// 读取设置文件中的注册码并核对
        /// </summary>
        public static bool CheckRegResult()
        {
            return CheckRegCode(IniHelper.GetString("Main", "RegCode", ""));
        }

        /// <summary>
        /// 注册码是否与本机机器码相符
        /// </summary>
        public static bool CheckRegCode(string regCode)
        {
            // Blank input, malformed Base64 and failed verification all give false instead of
            // throwing.
            if (string.IsNullOrWhiteSpace(regCode)) return false;
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PUBLIC_KEY);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(GetMachineCode()), "SHA256", Convert.FromBase64String(regCode.Trim()));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Sha256Hex(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                // Two uppercase hex digits per byte, so the text is always 64 characters.
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }
    }
}
