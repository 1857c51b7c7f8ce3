-- Compatibility script of the stand-in SQL Server (stubs/sqlserver), not SQL Server itself: the
-- catalog views and procedures of SQL Server 2000 and 2005 that sqlctrol's scripts read, as
-- PostgreSQL views and functions over PostgreSQL's own catalog. User objects live in schema dbo.
-- start.sh puts it into template1 and every existing database; it can run again.
drop schema if exists sys cascade;
create schema sys;
create schema if not exists dbo;
grant usage, create on schema dbo to public;
grant usage on schema sys to public;

-- 库列表
create function sys.sp_databases() returns table ("DATABASE_NAME" text, "DATABASE_SIZE" int, "REMARKS" text)
language sql stable as $$
  select datname::text, (pg_database_size(oid) / 1024)::int, null::text
  from pg_database where not datistemplate and datallowconn order by 1
$$;

-- sqlver 用: 对象不存在时为 null
create function sys.object_id(text) returns int language sql stable as $$ select to_regclass($1)::oid::int $$;

create view sys.sysdatabases as
  select datname::text as name, oid::int as dbid from pg_database where not datistemplate;

create view sys.sysprocesses as
  select pid as spid, usename::text as loginame, coalesce(client_hostname, host(client_addr), '') as hostname,
         application_name::text as program_name, datname::text as dbname
  from pg_stat_activity where backend_type = 'client backend';

-- SQL Server 2005 catalog views
create view sys.objects as
  select c.oid::int as object_id, c.relname::text as name, case c.relkind when 'v' then 'V' else 'U' end as type,
         0 as parent_object_id
  from pg_class c where c.relnamespace = 'dbo'::regnamespace and c.relkind in ('r', 'p', 'v')
  union all
  select p.oid::int, p.proname::text, case when p.prokind = 'p' then 'P' when p.proretset then 'TF' else 'FN' end, 0
  from pg_proc p where p.pronamespace = 'dbo'::regnamespace and p.prokind in ('f', 'p')
  union all
  select t.oid::int, t.tgname::text, 'TR', t.tgrelid::int
  from pg_trigger t join pg_class c on c.oid = t.tgrelid
  where not t.tgisinternal and c.relnamespace = 'dbo'::regnamespace
  union all
  select k.oid::int, k.conname::text, case k.contype when 'p' then 'PK' when 'u' then 'UQ' when 'f' then 'F' else 'C' end,
         k.conrelid::int
  from pg_constraint k join pg_class c on c.oid = k.conrelid
  where k.contype in ('p', 'u', 'f', 'c') and c.relnamespace = 'dbo'::regnamespace
  union all
  select d.oid::int, 'DF_' || c.relname || '_' || a.attname, 'D', d.adrelid::int
  from pg_attrdef d join pg_class c on c.oid = d.adrelid
  join pg_attribute a on a.attrelid = d.adrelid and a.attnum = d.adnum
  where c.relnamespace = 'dbo'::regnamespace;

create view sys.types as
  select t.oid::int as user_type_id,
         case t.typname when 'int4' then 'int' when 'int2' then 'smallint' when 'int8' then 'bigint'
           when 'bpchar' then 'char' when 'bool' then 'bit' when 'float8' then 'float' when 'float4' then 'real'
           when 'timestamp' then 'datetime' when 'bytea' then 'image' else t.typname::text end as name
  from pg_type t;

-- 长度按 SQL Server 的字节数: decimal 按精度 5/9/13/17, text 和 image 16, varchar(max) -1
create view sys.columns as
  select a.attrelid::int as object_id, a.attname::text as name, a.attnum::int as column_id,
         a.atttypid::int as user_type_id,
         case when t.typname = 'numeric' then
                case when a.atttypmod < 4 then 9 when (a.atttypmod - 4) >> 16 <= 9 then 5
                     when (a.atttypmod - 4) >> 16 <= 19 then 9 when (a.atttypmod - 4) >> 16 <= 28 then 13 else 17 end
              when a.atttypmod >= 4 then a.atttypmod - 4 when t.typlen > 0 then t.typlen
              when t.typname in ('text', 'bytea') then 16 else -1 end as max_length,
         case when t.typname = 'numeric' and a.atttypmod >= 4 then (a.atttypmod - 4) & 65535 else 0 end as scale,
         not a.attnotnull as is_nullable, a.attidentity <> '' as is_identity, coalesce(d.oid::int, 0) as default_object_id
  from pg_attribute a join pg_class c on c.oid = a.attrelid join pg_type t on t.oid = a.atttypid
  left join pg_attrdef d on d.adrelid = a.attrelid and d.adnum = a.attnum
  where c.relnamespace = 'dbo'::regnamespace and c.relkind in ('r', 'p', 'v') and a.attnum > 0 and not a.attisdropped;

create view sys.default_constraints as
  select d.oid::int as object_id, pg_get_expr(d.adbin, d.adrelid) as definition
  from pg_attrdef d join pg_class c on c.oid = d.adrelid where c.relnamespace = 'dbo'::regnamespace;

create view sys.indexes as
  select i.indrelid::int as object_id, i.indexrelid::int as index_id, i.indisprimary as is_primary_key
  from pg_index i join pg_class c on c.oid = i.indrelid where c.relnamespace = 'dbo'::regnamespace;

create view sys.index_columns as
  select i.indrelid::int as object_id, i.indexrelid::int as index_id, k.attnum::int as column_id
  from pg_index i join pg_class c on c.oid = i.indrelid cross join unnest(i.indkey::int2[]) as k(attnum)
  where c.relnamespace = 'dbo'::regnamespace;

create view sys.sql_modules as
  select p.oid::int as object_id, pg_get_functiondef(p.oid) as definition
  from pg_proc p where p.pronamespace = 'dbo'::regnamespace and p.prokind in ('f', 'p');

create view sys.procedures as select object_id, name from sys.objects where type = 'P';

-- SQL Server 2000 system tables; schema_ver is 0, as SQL Server 2005 and later give it
create view sys.sysobjects as
  select object_id as id, name, type as xtype, parent_object_id as parent_obj, 0 as schema_ver from sys.objects;

create view sys.syscolumns as
  select object_id as id, name, column_id as colid, user_type_id as xusertype, max_length as length, scale,
         case when is_nullable then 1 else 0 end as isnullable, case when is_identity then 128 else 0 end as status,
         default_object_id as cdefault
  from sys.columns;

create view sys.systypes as select user_type_id as xusertype, name from sys.types;

create view sys.syscomments as
  select object_id as id, 1 as colid, definition as text from sys.default_constraints
  union all
  select object_id, 1, definition from sys.sql_modules;

create view sys.sysindexes as
  select object_id as id, index_id as indid, case when is_primary_key then 2048 else 0 end as status from sys.indexes;

create view sys.sysindexkeys as select object_id as id, index_id as indid, column_id as colid from sys.index_columns;
