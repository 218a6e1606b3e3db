-- The MKPM loader's part of the database, made after DBCreator and before the loader runs:
--   psql -h 127.0.0.1 -p 54329 -U postgres -d syvaza -f MKPMTables.sql
-- MKPM2 holds the workbook's repeated combinations: the same columns as MKPM.
-- The loader's bulk copies leave out these int columns (the MKPM Id columns are set by its UPDATEs afterwards):
-- they start at 0, the value the entities give them.
ALTER TABLE LAB_YETERLIK."MKPM" ALTER COLUMN "MevzuatId" SET DEFAULT 0, ALTER COLUMN "KapsamId" SET DEFAULT 0,
    ALTER COLUMN "ParametreId" SET DEFAULT 0, ALTER COLUMN "MetotId" SET DEFAULT 0;
ALTER TABLE LAB_YETERLIK."Parametre" ALTER COLUMN "LaboratuvarVarsayilanMetoduId" SET DEFAULT 0;
ALTER TABLE LAB_YETERLIK."Metot" ALTER COLUMN "ParametreGrubuId" SET DEFAULT 0;
CREATE TABLE IF NOT EXISTS LAB_YETERLIK."MKPM2" (LIKE LAB_YETERLIK."MKPM" INCLUDING ALL);
