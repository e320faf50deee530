create table login (id text, users text, type text);
insert into login values ('1234', 'admin', 'admin');
insert into login values ('5678', 'user', 'user');
