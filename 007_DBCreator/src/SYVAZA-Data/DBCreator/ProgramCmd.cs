/*
 * Creates the SyvazaDbContext database if it is missing, then pauses for input before exiting.
 */
using System;
using Syvaza.Data;
using System.Data.Entity;

namespace DBCreator
{
    class Program
    {
        static void Main(string[] args)
        {
            Database.SetInitializer(
                new CreateDatabaseIfNotExists<SyvazaDbContext>());

            using (var context = new SyvazaDbContext())
            {
                // True forces the initializer to run now rather than on the context's first query.
                context.Database.Initialize(true);
            }

            Console.Write("Press any key to continue... ");
            Console.ReadLine();
        }
    }
}
