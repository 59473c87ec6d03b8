// Example start: "KEY VALUE" saves a setting with SetValue, "KEY" prints it with GetAppConfig.
using System;
using Helper;

class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 2)
            AppHelper.SetValue(args[0], args[1]);
        else if (args.Length == 1)
            Console.WriteLine(AppHelper.GetAppConfig(args[0]));
    }
}
