/*
 * Connects, logs in with the password as UTF-8 bytes, saves two zones, lists every zone, looks one
 * up again by its server-given id and disconnects.
 */
using System;
using System.Text;
using Portal.Api;

// Usage: dotnet run --project examples/Example -- HOST PORT USER PASSWORD
class Program
{
    static void Main(String[] args)
    {
        PortalAPI api = new PortalAPI("Example");
        if (!api.connect(args[0], Int32.Parse(args[1])))
        {
            Console.WriteLine("Cannot connect to " + args[0] + ":" + args[1]);
            return;
        }
        userLogin user = api.login(args[2], Encoding.UTF8.GetBytes(args[3]));
        Console.WriteLine("Logged in as user " + user.id);

        zone front = api.saveOrUpdate(new zone { name = "Front door", no = "1" });
        api.saveOrUpdate(new zone { name = "Back door", no = "2" });

        foreach (zone z in api.findAll("zone"))
            Console.WriteLine("zone " + z.id + ": " + z.name + " (no " + z.no + ")");
        // The saved zone's id comes back as a string, so it is parsed for findById, whose result
        // array's first entry is taken.
        zone found = (zone)api.findById("zone", Int32.Parse(front.id))[0];
        Console.WriteLine("found by id " + found.id + ": " + found.name);

        api.disconnect();
    }
}
