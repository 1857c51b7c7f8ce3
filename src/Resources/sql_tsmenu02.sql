select @@version as 版本信息
