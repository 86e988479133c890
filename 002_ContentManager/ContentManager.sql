-- Schema of the ContentManager databases (PostgreSQL). Run it in the Master database and in every content
-- database; it can be run again.

-- Content database (each company has one for DOCUMENT types and one for OTHER types): one row per document,
-- holding its content, or pointing to its file on the file tree (Content NULL, SubDirectory A..Z).
CREATE TABLE IF NOT EXISTS DocumentContent (
    GuidDocument text PRIMARY KEY,
    DocumentType text NOT NULL,
    Filename     text NOT NULL DEFAULT '',
    Content      text NULL,
    SubDirectory text NOT NULL DEFAULT '',
    DocumentDate text NOT NULL DEFAULT '',
    CreatedAt    timestamptz NOT NULL DEFAULT now()
);

-- Master database: the connection string of each company's DOCUMENT and OTHER databases.
CREATE TABLE IF NOT EXISTS CompanyDatabase (
    GuidCompany      text NOT NULL,
    DbType           text NOT NULL CHECK (DbType IN ('DOCUMENT', 'OTHER')),
    ConnectionString text NOT NULL,
    PRIMARY KEY (GuidCompany, DbType)
);
