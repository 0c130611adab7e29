/*
 * STAND-IN for the PTM sensor (see Sensor.cs). Usage: SensorStub.exe PORT
 * Plays the sensor on PORT and prints every write and command it takes. A line "heat N" on the
 * standard input warms point N by five degrees, "fail N" stops point N measuring.
 */
using System;
using System.Text;

namespace SensorStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: SensorStub.exe PORT");
                return 2;
            }
            // Mono takes the console's encoding from the C library, which may lack the locale.
            Console.OutputEncoding = new UTF8Encoding(false);
            Sensor sensor = new Sensor(args[0], Console.Out);
            sensor.Start();
            Console.WriteLine("Датчик (заглушка) на порту {0}: slave ID {1}, {2} бод", args[0], sensor.SlaveID, sensor.BaudRate);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int number;
                if (words.Length == 2 && words[0] == "heat" && int.TryParse(words[1], out number) && number >= 1 && number <= 32)
                    sensor.Heat(number);
                else if (words.Length == 2 && words[0] == "fail" && int.TryParse(words[1], out number) && number >= 1 && number <= 32)
                    sensor.Fail(number);
                else if (words.Length > 0)
                    Console.WriteLine("Команды: heat N, fail N (N от 1 до 32)");
            }
            // Without a standard input (or after its end) the sensor goes on until it is stopped.
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
