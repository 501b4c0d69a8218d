using Microsoft.EntityFrameworkCore;

namespace Wpf207Project1._0
{
    /// <summary>
    /// База моделей: файл Specifications.db в рабочей папке, создаётся при первом обращении.
    /// </summary>
    public class ApplicationContext : DbContext
    {
        public DbSet<Specification> Specifications { get; set; }

        public ApplicationContext()
        {
            Database.EnsureCreated();
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite("Data Source=Specifications.db");
        }
    }
}
