// Stands in for the phone's user interface: prints what the phone's screen shows and takes commands from standard input (tap N, type N TEXT, back, home, wait SECONDS, quit).
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace AndroidHost
{
    static class Program
    {
        static readonly TimeSpan Settle = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// The main thread is the phone's UI thread; standard input is read on another, so the app
        /// runs on while a command is awaited. The screen is printed after each command and
        /// whenever it changes.
        /// </summary>
        static int Main()
        {
            var commands = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    commands.Add(line);
                }
                commands.Add("quit");
            }) { IsBackground = true };
            using (var phone = new Phone())
            {
                phone.Start();
                phone.Pump(Settle);
                var shown = phone.Read().Text;
                Console.Write(shown);
                reader.Start();
                while (!phone.Closed)
                {
                    if (!commands.TryTake(out var command))
                    {
                        phone.Pump(TimeSpan.FromMilliseconds(100));
                        if (phone.Read().Text != shown)
                        {
                            shown = phone.Screen.Text;
                            Console.Write(shown);
                        }
                        continue;
                    }
                    if (command.Trim().Length == 0)
                    {
                        continue;
                    }
                    Console.WriteLine("> " + command);
                    if (command.Trim() == "quit")
                    {
                        break;
                    }
                    var error = phone.Run(command);
                    if (error != null)
                    {
                        Console.WriteLine(error);
                    }
                    phone.Pump(Settle);
                    shown = phone.Read().Text;
                    Console.Write(shown);
                }
                if (phone.Closed)
                {
                    Console.WriteLine("(the app has closed)");
                }
            }
            return 0;
        }
    }
}
