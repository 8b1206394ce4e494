using System;
using System.Text;
using Bamboo.Communication;

public class Program {
    /// <summary>
    /// Runs each command given on the command line through a Mission against a fresh stand-in modem.
    /// </summary>
    public static void Main(string[] args) {
        foreach (string text in args) {
            Reply reply = new Reply();
            Mission mission = new Mission(new Command(Encoding.ASCII.GetBytes(text + "\r")), reply);
            mission.Channel = new Stubs.Modem();
            mission.Execute();

            Console.WriteLine(mission.State);
            Console.WriteLine(mission.Error == null ? Encoding.ASCII.GetString(reply.Content) : mission.Error.Message);
        }
    }
}
