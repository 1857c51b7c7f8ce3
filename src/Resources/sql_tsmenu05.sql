select o.name as 表名, c.name as 列名, t.name as 类型, c.length as 长度, c.isnullable as 允许空
from sysobjects o join syscolumns c on c.id = o.id join systypes t on t.xusertype = c.xusertype
where o.xtype = 'U'
order by o.name, c.colid
