/*
 * Builds a sample asset response and a desktop-version request, sends each through the
 * ServiceStack.Text ToJson/FromJson extension methods, and prints the JSON together with values
 * read from the parsed copies, so a round trip that loses data shows up in the console output.
 */
using System;
using System.Collections.Generic;
using Briraria.Modeli;
using Briraria.Modeli.Db;
using Briraria.Modeli.Dtos;
using ServiceStack;
using ServiceStack.Text;

namespace Briraria.Primer
{
    /// <summary>
    /// Makes an asset with its history and a request, writes them as JSON, reads them back and
    /// prints the route of the request type.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // ProdajnaCena goes with TipLikvidacije.Prodaja, the sale case. A write-off would
            // leave the sale fields empty.
            var odgovor = new OsnovnaSredstvaResponse
            {
                Response = new OsnovnoSredstvo
                {
                    Id = 7, InventarniBroj = "000123", Naziv = "Laptop", Kolicina = 1, NabavnaVrednost = 120000m,
                    DatumNabavke = new DateTime(2024, 3, 1), DatumAktiviranja = new DateTime(2024, 3, 5),
                    Vrsta = Vrsta.OsnovnoSredstvo, TipLikvidacije = TipLikvidacije.Prodaja, ProdajnaCena = 30000m
                },
                PromeneLokacije = new List<PromenaLokacije> { new PromenaLokacije { Id = 1, OsnovnoSredstvoId = 7, NovaLokacijaId = 3, Datum = new DateTime(2025, 1, 10) } }
            };
            var json = odgovor.ToJson();
            Console.WriteLine(json);
            var procitan = json.FromJson<OsnovnaSredstvaResponse>();
            // These values come from the parsed copy, not from odgovor, so the line shows whether
            // the enums and the nested location list survived the round trip.
            Console.WriteLine($"{procitan.Response.Naziv}: {procitan.Response.Vrsta}, {procitan.Response.TipLikvidacije}, lokacija {procitan.PromeneLokacije[0].NovaLokacijaId}");

            // ClientAppFiles is filled by a collection initializer, which calls Add on the list
            // the property already holds. DesktopAppVerzijaRequest must therefore create that list
            // itself, or this line throws a NullReferenceException.
            var zahtev = new DesktopAppVerzijaRequest { MasterPassword = "demo", ClientAppFiles = { new AppFile { FilePath = "BrirariaApp.exe", Md5 = "1B0C2L2PlpHlcYnY0EgItt==" } } };
            Console.WriteLine(zahtev.ToJson().FromJson<DesktopAppVerzijaRequest>().ToJson());

            // Passing true includes routes declared on base classes. One line is printed for each
            // RouteAttribute found, so a type with several routes prints several paths.
            foreach (RouteAttribute route in typeof(OsnovnaSredstvaRequest).GetCustomAttributes(typeof(RouteAttribute), true))
                Console.WriteLine($"{nameof(OsnovnaSredstvaRequest)}: {route.Path}");
        }
    }
}
