/*
 * Checks the license key given as the first argument and stores it only if every check passes,
 * exiting with 0 on success and 1 otherwise.
 */
using SWKeyManagerLight;
using System;

namespace DorviMex
{
    class Program
    {
        const int LETUGOAPPID = 20;
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Parameter missing!");
                return 1;
            }
            // Keys of any length other than 26 characters are rejected before decoding is tried.
            if (args[0].Length != 26)
            {
                return 1;
            }
            CLicenseKey oLKey = new CLicenseKey();
            try
            {
                CLicenseDescriptor oDesc = oLKey.DecodeLicenseKey(args[0]);
                if (oDesc.iApplicationId != LETUGOAPPID)
                {
                    return 1;
                }
                // Both bounds are inclusive, so a key is accepted at exactly its start or end
                // time.
                if (DateTime.Now < oDesc.dtValidFrom || oDesc.dtValidTo < DateTime.Now)
                {
                    return 1;
                }
                oLKey.StoreLicenseKey(args[0], LETUGOAPPID);
            }
            catch (Exception)
            {
                // An exception from decoding or storing also counts as failure.
                return 1;
            }
            return 0;
        }
    }
}
