-- The module's tables and seed rows, in SQLite's SQL. The SqlServer stand-in (stubs/SqlServer) runs
-- this script when it creates a database; the procedures table holds each procedure's body.

create table procedures (name text primary key, params text, body text);

create table TB_D_费用项目 (编码 text primary key, 费用项目 text, 统计类别 text, 手麻统计类别 text);
insert into TB_D_费用项目 values ('01', '西药费', '药品费', '药品费');
insert into TB_D_费用项目 values ('02', '中成药费', '药品费', '药品费');
insert into TB_D_费用项目 values ('03', '床位费', '医疗服务费', '其他费');
insert into TB_D_费用项目 values ('04', '检查费', '医技费', '医技费');
insert into TB_D_费用项目 values ('05', '手术费', '医疗服务费', '医疗服务费');
insert into TB_D_费用项目 values ('06', '卫生材料费', '材料费', '材料费');

-- The case's front page: 病案号 and the fields FrmB病案首页 shows.
create table tb_blfzxx1 (病案号 text primary key, 离院方式 text, 综合医疗服务类1 text, 综合医疗服务类2 text,
    综合医疗服务类3 text, 总费用1 text, 总费用2 text, 手术01_0 text, 手术01_3 text, 手术01_4 text,
    手术01_5 text, 手术01_6 text, 手术01_7 text, 手术01_8 text, 手术01_9 text);
insert into tb_blfzxx1 values ('0001', '医嘱离院', '1', '0', '0', '5860.50', '1200.00',
    '47.0100x001', '阑尾切除术', '二级', '1023', '1105', '全身麻醉', 'I/甲', '择期');
insert into tb_blfzxx1 values ('0002', '医嘱转院', '1', '1', '0', '3120.00', '600.00',
    '', '', '', '', '', '', '', '');

-- Defects found in a case's record, by the part of the record (类别) they are in.
create table tb_病历书写质控项目 (ID integer primary key, 病案号 text, 类别 text, 项目 text, 扣分 float);
insert into tb_病历书写质控项目 (病案号, 类别, 项目, 扣分) values ('0001', '病程记录', '首次病程记录未在8小时内完成', 2);
insert into tb_病历书写质控项目 (病案号, 类别, 项目, 扣分) values ('0001', '病程记录', '缺上级医师查房记录', 3);
insert into tb_病历书写质控项目 (病案号, 类别, 项目, 扣分) values ('0001', '病案首页', '出院诊断编码缺失', 1);
insert into tb_病历书写质控项目 (病案号, 类别, 项目, 扣分) values ('0002', '病程记录', '病程记录未签名', 1);

-- One check of a part of a case's record: how many defects and how many points they cost.
create table tb_病历书写质控记录 (ID integer primary key, 病案号 text, 类别 text, 项目数 integer, 扣分 float, 质控时间 text);
insert into tb_病历书写质控记录 (病案号, 类别, 项目数, 扣分, 质控时间) values ('0001', '病案首页', 1, 1, '2024-03-05 10:00:00');

-- Checks the case's course records (病程记录): records the check and returns it.
insert into procedures values ('p_病案书写质控_病程记录', '@病案号', '
delete from tb_病历书写质控记录 where 病案号 = @病案号 and 类别 = ''病程记录'';
insert into tb_病历书写质控记录 (病案号, 类别, 项目数, 扣分, 质控时间)
    select @病案号, ''病程记录'', count(*), coalesce(sum(扣分), 0), datetime(''now'', ''localtime'')
    from tb_病历书写质控项目 where 病案号 = @病案号 and 类别 = ''病程记录'';
select * from tb_病历书写质控记录 where 病案号 = @病案号 and 类别 = ''病程记录'';');

-- The dictionary FrmMkhDictEdit edits: one entry per kind of record, its table and edit form.
create table tb_MkhDict (编码 text primary key, 名称 text, 表名 text, 关联字段 text, 编辑表单 text, 序号 integer,
    打印模式 text, 是否使用 bit);
insert into tb_MkhDict values ('01', '病案首页', 'tb_blfzxx1', '病案号', 'FrmB病案首页', 1, '预览', 1);
insert into tb_MkhDict values ('02', '病历书写质控', 'tb_病历书写质控记录', '病案号', 'FrmBlMain', 2, '直接打印', 1);
insert into tb_MkhDict values ('03', '护理体温单', 'HL_TWD1', '住院号', 'Frm护理体温单编辑', 3, '预览', 0);
