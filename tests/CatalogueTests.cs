/*
 * Checks against the real SQLite file that a saved model is read back by its name and that a
 * second model with the same name fails to save. Each step opens its own context through Save, so
 * nothing stays tracked between steps.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Wpf207Project1._0.Tests
{
    public class CatalogueTests
    {
        public CatalogueTests()
        {
            // xUnit makes a new instance per test, so the file is deleted before each one and the
            // next context recreates it empty.
            using (ApplicationContext db = new ApplicationContext())
            {
                db.Database.EnsureDeleted();
            }
        }

        private static void Save(Specification model)
        {
            using (ApplicationContext db = new ApplicationContext())
            {
                db.Specifications.Add(model);
                db.SaveChanges();
            }
        }

        [Fact]
        public void CreatedModelIsReadBackByItsName()
        {
            Save(new Specification { id = "NES-50-12", OutputVoltage = 12.5, Standard = "ГОСТ Р 51317" });

            using (ApplicationContext db = new ApplicationContext())
            {
                Specification model = db.Specifications.ToList().Single(m => m.id == "NES-50-12");
                Assert.Equal(12.5, model.OutputVoltage);
                Assert.Equal("ГОСТ Р 51317", model.Standard);
            }
        }

        [Fact]
        public void NameIsTheKey()
        {
            Save(new Specification { id = "RS-25-5", OutputVoltage = 5 });

            Assert.Throws<DbUpdateException>(() => Save(new Specification { id = "RS-25-5", OutputVoltage = 12 }));
        }
    }
}
