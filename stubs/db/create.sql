-- Stand-in databases for DataValidator.UI: the system database dv_system with the project
-- registry, and the project database dv_sample with the sample data.
-- Run as: su postgres -c "psql -v ON_ERROR_STOP=1 -f stubs/db/create.sql"  (drops and recreates)

DROP DATABASE IF EXISTS dv_sample WITH (FORCE);
DROP DATABASE IF EXISTS dv_system WITH (FORCE);
DROP ROLE IF EXISTS dv;
CREATE ROLE dv LOGIN PASSWORD 'dv';

CREATE DATABASE dv_system OWNER dv;
CREATE DATABASE dv_sample OWNER dv;

\connect dv_system
SET ROLE dv;
CREATE TABLE "ProjectRegistry" (
    "ProjectKey" text PRIMARY KEY,
    "Type" text NOT NULL,
    "WcuserKey" text,
    "WcuserDatabase" text,
    "WcuserDbType" text,
    "WcuserServer" text,
    "WcuserUsername" text,
    "WcuserPassword" text,
    "WcuserAutentication" text,
    "MetaDatabase" text
);
INSERT INTO "ProjectRegistry" VALUES
    ('P0001', 'SampleProject', 'U0001', 'dv_sample', 'PostgreSQL', '127.0.0.1', 'dv', 'dv', 'Password', 'dv_sample_meta');

\connect dv_sample
SET ROLE dv;
CREATE TABLE "Feature" (
    "Guid" uuid PRIMARY KEY,
    "Name" text,
    "Code" text,
    "Length" numeric
);
INSERT INTO "Feature" VALUES
    ('3f2504e0-4f89-41d3-9a0c-0305e82c3301', 'Pipe 1', 'SW', 10.5),
    ('3f2504e0-4f89-41d3-9a0c-0305e82c3302', 'Pipe 2', 'XX', 20),
    ('3f2504e0-4f89-41d3-9a0c-0305e82c3303', '', 'RW', 5),
    ('3f2504e0-4f89-41d3-9a0c-0305e82c3304', 'Pipe 4', 'SW', 7.5),
    ('3f2504e0-4f89-41d3-9a0c-0305e82c3305', 'Pipe 1', 'RW', 3);
