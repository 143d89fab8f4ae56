/*
 * Checks the DTO layer in two ways. An asset response must come back from a ServiceStack.Text JSON
 * round trip with its decimal, date, enum, nullable, byte-array and list values unchanged. The
 * connection and database-list requests must declare POST routes whose paths contain neither the
 * password nor the security key.
 */
using System;
using System.Collections.Generic;
using Briraria.Modeli;
using Briraria.Modeli.Db;
using Briraria.Modeli.Dtos;
using ServiceStack;
using Xunit;

namespace Briraria.Tests
{
    public class ModeliTests
    {
        [Fact]
        public void PorukaSaEnumimaNullablePoljimaIListamaProlaziKrozJsonNepromenjena()
        {
            var odgovor = new OsnovnaSredstvaResponse
            {
                Response = new OsnovnoSredstvo { Id = 5, Naziv = "Viljuškar", NabavnaVrednost = 1500.25m, DatumAktiviranja = new DateTime(2023, 4, 1), Vrsta = Vrsta.SitanInventar, TipLikvidacije = TipLikvidacije.Rashodovanje },
                PromeneOsobe = new List<PromenaOsobe> { new PromenaOsobe { Id = 1, OsnovnoSredstvoId = 5, NovaOsobaId = null, Datum = new DateTime(2024, 1, 2) } },
                Slike = new List<Slika> { new Slika { Id = 2, Image = new byte[] { 1, 2, 3 } } },
                ResponseStatus = new ResponseStatus { Message = "u redu" }
            };

            // Every assertion below reads the freshly parsed copy, never the original object.
            var procitan = odgovor.ToJson().FromJson<OsnovnaSredstvaResponse>();

            Assert.Equal("Viljuškar", procitan.Response.Naziv);
            Assert.Equal(1500.25m, procitan.Response.NabavnaVrednost);
            Assert.Equal(new DateTime(2023, 4, 1), procitan.Response.DatumAktiviranja);
            Assert.Equal(Vrsta.SitanInventar, procitan.Response.Vrsta);
            Assert.Equal(TipLikvidacije.Rashodovanje, procitan.Response.TipLikvidacije);
            // DatumLikvidacije was never set, so it must stay null. NovaOsobaId was set to null
            // explicitly and must stay null too.
            Assert.Null(procitan.Response.DatumLikvidacije);
            Assert.Null(procitan.PromeneOsobe[0].NovaOsobaId);
            Assert.Equal(new byte[] { 1, 2, 3 }, procitan.Slike[0].Image);
            // Napomene was never set on odgovor, and Assert.Empty throws on null. The parsed
            // response must therefore hold a non-null, empty list.
            Assert.Empty(procitan.Napomene);
            Assert.Equal("u redu", procitan.ResponseStatus.Message);
        }

        [Fact]
        public void KljucILozinkaPutujuUTeluPostaANeUPutanjiRute()
        {
            foreach (var tip in new[] { typeof(NovaKonekcijaRequest), typeof(SpisakBazaRequest) })
            {
                // Attribute.GetCustomAttribute throws when a type carries more than one
                // RouteAttribute, so each of these types must declare exactly one.
                var ruta = (RouteAttribute)Attribute.GetCustomAttribute(tip, typeof(RouteAttribute));
                // Verbs must be exactly "POST" so that the secrets travel in the request body.
                Assert.Equal("POST", ruta.Verbs);
                // The checks ignore case, so any spelling of these words in the path fails the
                // test.
                Assert.DoesNotContain("lozinka", ruta.Path, StringComparison.OrdinalIgnoreCase);
                Assert.DoesNotContain("securitykey", ruta.Path, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
