using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace streamrahmenmaker
{
    // Hardware ID des PCs (pc_id und Lizenznummer). WMI gibt es unter Mono nicht,
    // darum aus Rechnername, Prozessoranzahl und den MAC Adressen der Netzwerkadapter.
    public static class FingerPrint
    {
        public static string Value()
        {
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).OrderBy(m => m));
            string merkmale = Environment.MachineName + ";" + Environment.ProcessorCount + ";" + macs;
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(merkmale)));
            }
        }
    }
}
