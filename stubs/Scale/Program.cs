// Stand-in for the weighing indicator (a device). Listens at the ipAddress and port settings of
// src/App.config; on each connection it writes the current weight as plain text and closes.
// The weight starts at the number given on the command line; type a number and Enter to change it.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WeighBill.Scale
{
    static class Program
    {
        static volatile string weight;

        static void Main(string[] args)
        {
            weight = args.Length > 0 ? args[0] : "0";
            var listener = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["ipAddress"]),
                Convert.ToInt32(ConfigurationManager.AppSettings["port"]));
            listener.Start();
            new Thread(() =>
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        byte[] data = Encoding.UTF8.GetBytes(weight);
                        client.GetStream().Write(data, 0, data.Length);
                    }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Scale at {0}, weight {1}; type a new weight and Enter.", listener.LocalEndpoint, weight);
            string line;
            while ((line = Console.ReadLine()) != null)
                if (double.TryParse(line.Trim(), out _))
                    Console.WriteLine("weight {0}", weight = line.Trim());
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
