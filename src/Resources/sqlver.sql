-- 1: SQL Server 2005 及以上 (有 sys.objects), 0: 更早
select case when object_id('sys.objects') is null then 0 else 1 end as sqlver
