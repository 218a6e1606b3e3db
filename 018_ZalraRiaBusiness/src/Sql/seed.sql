-- The first company, its API token and its admin user (e-mail admin@firma.com, password Admin123).
-- Change the token, the company key and the password before the API is opened to others.
INSERT INTO zalraria."Company" ("PublicId", "Name", "AppName", "Key", "Language", "AdminUserId", "MaxUserCount", "IsActive")
VALUES ('5A1B2C3D4E5F40718293A4B5C6D7E8F9', 'Firma', 'ZalraRia', 'firma-dosya-anahtari', 'tr-TR', 0, 10, true);

INSERT INTO zalraria."User" ("CompanyId", "PublicId", "Email", "UserName", "Password", "FirstName", "LastName",
    "ActiveLanguage", "IsAdmin", "IsActive")
SELECT "Id", '0A1B2C3D4E5F40718293A4B5C6D7E8F9', 'admin@firma.com', 'admin', encode(sha256('Admin123'), 'hex'),
    'Sistem', 'Yöneticisi', 'tr', true, true
FROM zalraria."Company" WHERE "PublicId" = '5A1B2C3D4E5F40718293A4B5C6D7E8F9';

UPDATE zalraria."Company" SET "AdminUserId" = (SELECT "Id" FROM zalraria."User" WHERE "Email" = 'admin@firma.com')
WHERE "PublicId" = '5A1B2C3D4E5F40718293A4B5C6D7E8F9';

INSERT INTO zalraria."ApiToken" ("CompanyId", "TokenKey", "UsageCount", "Description", "CreatedAt", "IsActive")
SELECT "Id", '7C1D2E3F4A5B46C7D8E9F0A1B2C3D4E5', 0, 'API', now(), true
FROM zalraria."Company" WHERE "PublicId" = '5A1B2C3D4E5F40718293A4B5C6D7E8F9';
