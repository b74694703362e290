/*
 * Maps the application's entities onto fixed-name tables with EF6 fluent configuration. The
 * constructor binds to the Enterprise connection string and logs SQL. OnModelCreating picks a
 * default schema for Oracle connections, then gives each entity its table, key column and column
 * shapes, and wires the many-to-many join tables. File and FileData share one table, so file
 * metadata can be loaded without its bytes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Diagnostics;

namespace EntLite.Models
{



    public class EntModel : DbContext
    {

        /// <summary>
        /// The name= form requires a connection string called Enterprise in configuration; EF
        /// throws if it is missing instead of falling back to a convention-based database.
        /// </summary>
        public EntModel()
            : base("name=Enterprise")
        {
            // Without the DEBUG symbol, the Debug.WriteLine call is compiled away and nothing is
            // logged.
            Database.Log = s => Debug.WriteLine(s);
        }

        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<Group> Groups { get; set; }
        public virtual DbSet<Permission> Permissions { get; set; }
        public virtual DbSet<Folder> Folders { get; set; }
        public virtual DbSet<DataTemplate> DataTemplates { get; set; }
        public virtual DbSet<Analysis> Analyses { get; set; }
        public virtual DbSet<File> Files { get; set; }
        public virtual DbSet<Setting> Settings { get; set; }


        /// <summary>
        /// EF6 builds this model once per context type and caches it, so the schema choice below
        /// comes from the first EntModel's connection and then applies to every later instance.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // If the connection's text contains Oracle, the User ID in the connection string
            // becomes the default schema, so tables such as CSUSER resolve under that user.
            if (Database.Connection.ToString().Contains("Oracle"))
            {
                string schema = new System.Data.SqlClient.SqlConnectionStringBuilder(Database.Connection.ConnectionString).UserID;
                modelBuilder.HasDefaultSchema(schema);
            }

            modelBuilder.Entity<User>().ToTable("CSUSER")
                    .HasKey(t => t.ID);
            // DatabaseGeneratedOption.None means EF inserts whatever ID the caller set; an entity
            // left at 0 is inserted with ID 0, and a second such insert collides on the key.
            modelBuilder.Entity<User>().Property(t => t.ID)
                    .HasColumnName("USERID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // IsFixedLength with IsUnicode(false) describes a CHAR column of up to 254 characters,
            // and values read back may carry trailing padding spaces.
            modelBuilder.Entity<User>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().IsFixedLength().HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<User>().Property(e => e.Description)
                    .HasColumnName("FULLNAME").IsFixedLength().IsUnicode(false);
            // CSUPRM holds one row per user-permission pair, with USERID on the left (the
            // configured User side) and PERMID on the right.
            modelBuilder.Entity<User>().HasMany(e => e.Permissions).WithMany(e => e.Users)
                    .Map(m => m.ToTable("CSUPRM").MapLeftKey("USERID").MapRightKey("PERMID"));



            modelBuilder.Entity<Permission>().ToTable("CSPERM")
                    .HasKey(t => t.ID);
            modelBuilder.Entity<Permission>().Property(t => t.ID)
                    .HasColumnName("PERMID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<Permission>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().IsFixedLength().HasMaxLength(32).IsUnicode(false);


            modelBuilder.Entity<Group>().ToTable("CSGROUP")
                    .HasKey(t => t.ID);
            modelBuilder.Entity<Group>().Property(t => t.ID)
                    .HasColumnName("GROUPID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<Group>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().IsFixedLength().HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<Group>().Property(e => e.Description)
                    .HasColumnName("DESCR").HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<Group>().HasMany(e => e.Permissions).WithMany(e => e.Groups)
                    .Map(m => m.ToTable("CSGPRM").MapLeftKey("GROUPID").MapRightKey("PERMID"));
            // Group.Users and User.Groups are the two ends of CSUSGP; GROUPID is the left key
            // because Group is the configured side.
            modelBuilder.Entity<Group>().HasMany(e => e.Users).WithMany(e => e.Groups)
                    .Map(m => m.ToTable("CSUSGP").MapLeftKey("GROUPID").MapRightKey("USERID"));


            modelBuilder.Entity<File>().ToTable("CSDOC")
                    .HasKey(t => t.ID);
            modelBuilder.Entity<File>().Property(t => t.ID)
                    .HasColumnName("DOCID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<File>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<File>().Property(e => e.Description)
                    .HasColumnName("DESCR").HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<File>().Property(e => e.Type)
                    .HasColumnName("TYPE").IsRequired().IsFixedLength().HasMaxLength(16).IsUnicode(false);
            modelBuilder.Entity<File>().Property(e => e.Modified)
                    .HasColumnName("MTIME");
            // File is the required principal and FileData the dependent. With both mapped to
            // CSDOC, EF splits one row into two entities that share a key, so queries on Files
            // read only the metadata columns.
            modelBuilder.Entity<File>().HasRequired(e => e.Data).WithRequiredPrincipal();


            // A new File needs its Data set before saving, since both ends of the relationship are
            // required.
            modelBuilder.Entity<FileData>().ToTable("CSDOC")
                    .HasKey(t => t.FileID);



            // WithMany() with no argument leaves no inverse navigation, so File lists its groups
            // and users, but Group and User have no collection of files.
            modelBuilder.Entity<File>().HasMany(e => e.Groups).WithMany()
                    .Map(m => m.ToTable("CSGINDOC").MapLeftKey("DOCID").MapRightKey("GROUPID"));
            modelBuilder.Entity<File>().HasMany(e => e.Users).WithMany()
                    .Map(m => m.ToTable("CSUINDOC").MapLeftKey("DOCID").MapRightKey("USERID"));


            modelBuilder.Entity<DataTemplate>().ToTable("CSPROF")
                    .HasKey(t => t.ID);
            modelBuilder.Entity<DataTemplate>().Property(t => t.ID)
                    .HasColumnName("PROFID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<DataTemplate>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().IsFixedLength().HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<DataTemplate>().Property(e => e.Description)
                    .HasColumnName("DESCR").HasMaxLength(254).IsUnicode(false);

            modelBuilder.Entity<DataTemplate>().HasMany(e => e.Groups).WithMany()
                    .Map(m => m.ToTable("CSGINP").MapLeftKey("PROFID").MapRightKey("GROUPID"));
            modelBuilder.Entity<DataTemplate>().HasMany(e => e.Users).WithMany()
                    .Map(m => m.ToTable("CSUINP").MapLeftKey("PROFID").MapRightKey("USERID"));


            modelBuilder.Entity<Analysis>().ToTable("CSMON")
                    .HasKey(t => t.ID);
            // Content and Option share the Analysis key: an Analysis can exist without them, but
            // neither can exist without its Analysis.
            modelBuilder.Entity<Analysis>().HasOptional(e => e.Content).WithRequired();
            modelBuilder.Entity<Analysis>().HasOptional(e => e.Option).WithRequired();
            modelBuilder.Entity<Analysis>().Property(t => t.ID)
                    .HasColumnName("MONID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<Analysis>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().IsFixedLength().HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<Analysis>().Property(e => e.Description)
                    .HasColumnName("DESCR").HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<Analysis>().Property(e => e.DataTemplateID)
                    .HasColumnName("PROFID");
            modelBuilder.Entity<Analysis>().Property(e => e.Type)
                    .HasColumnName("MTYPE").IsRequired().IsFixedLength().HasMaxLength(16).IsUnicode(false);
            // VFLG gets no column name, so it keeps the property name; unconfigured properties
            // such as OwnerID likewise map to same-named columns.
            modelBuilder.Entity<Analysis>().Property(e => e.VFLG)
                    .IsFixedLength().HasMaxLength(1).IsUnicode(false);
            modelBuilder.Entity<Analysis>().HasOptional(t => t.DataTemplate).WithMany().HasForeignKey(d => d.DataTemplateID);

            modelBuilder.Entity<Analysis>().HasMany(e => e.Groups).WithMany()
                    .Map(m => m.ToTable("CSGINM").MapLeftKey("MONID").MapRightKey("GROUPID"));
            modelBuilder.Entity<Analysis>().HasMany(e => e.Users).WithMany()
                    .Map(m => m.ToTable("CSUINM").MapLeftKey("MONID").MapRightKey("USERID"));


            // Folders form a tree through PNODE and an ordering through PREVNODE and NEXTNODE.
            modelBuilder.Entity<Folder>().ToTable("CSNODE")
                    .HasKey(t => t.FolderID);
            modelBuilder.Entity<Folder>().Property(t => t.FolderID)
                    .HasColumnName("NODEID")
                    .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<Folder>().Property(e => e.Name)
                    .HasColumnName("NAME").IsRequired().IsFixedLength().HasMaxLength(254).IsUnicode(false);
            modelBuilder.Entity<Folder>().Property(e => e.ParentID)
                    .HasColumnName("PNODE");
            modelBuilder.Entity<Folder>().Property(e => e.PreviousID)
                    .HasColumnName("PREVNODE");
            modelBuilder.Entity<Folder>().Property(e => e.NextID)
                    .HasColumnName("NEXTNODE");
            // Previous and Next are separate references with no inverse, so setting A.Next to B
            // does not set B.Previous to A, and callers must keep both links consistent.
            modelBuilder.Entity<Folder>().HasOptional(t => t.Previous).WithMany().HasForeignKey(t => t.PreviousID);
            modelBuilder.Entity<Folder>().HasOptional(t => t.Next).WithMany().HasForeignKey(t => t.NextID);
            // Parent and Children are the two ends of one PNODE relationship; a null ParentID
            // marks a root folder.
            modelBuilder.Entity<Folder>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentID);

            // Folder contents live in join tables keyed by NODEID: CSMINN for analyses, CSPINN for
            // data templates and CSDOCINN for files. Analyses and files can navigate back to their
            // folders, but data templates cannot.
            modelBuilder.Entity<Folder>().HasMany(e => e.Analyses).WithMany(e => e.Folders)
                    .Map(m => m.ToTable("CSMINN").MapLeftKey("NODEID").MapRightKey("MONID"));
            modelBuilder.Entity<Folder>().HasMany(e => e.DataTemplates).WithMany()
                    .Map(m => m.ToTable("CSPINN").MapLeftKey("NODEID").MapRightKey("PROFID"));
            modelBuilder.Entity<Folder>().HasMany(e => e.Files).WithMany(e => e.Folders)
                    .Map(m => m.ToTable("CSDOCINN").MapLeftKey("NODEID").MapRightKey("DOCID"));

        }

    }



}
