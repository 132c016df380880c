-- The demo data: one company with a branch and a few employees, its state wage floors, and the
-- demo user with the permissions that the programs check. One row per statement; a part adds its
-- rows at the end, with ids from its number (part 048: 4801, 4802, ...) where a type is shared.
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Empresa', 0, 1, '{"Id":1,"Codigo":1,"Nome":"Empresa Demonstração Ltda","Cnpj":"11.222.333/0001-81","InicioMovimentacao":{"Mes":1,"Ano":2020},"TerminoMovimentacao":{"Mes":12,"Ano":2030},"BloquearAte":{"Mes":12,"Ano":2023}}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Usuario', 0, 1, '{"Id":1,"Nome":"DEMO","Empresas":[]}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Filial', 1, 1, '{"Id":1,"Codigo":1,"Nome":"Matriz","Cnpj":"11.222.333/0001-81"}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Funcionario', 1, 1, '{"Id":1,"Codigo":1,"Nome":"Ana Souza","Filial":1}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Funcionario', 1, 2, '{"Id":2,"Codigo":2,"Nome":"Bruno Lima","Filial":1}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Funcionario', 1, 3, '{"Id":3,"Codigo":3,"Nome":"Carla Mendes","Filial":1}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Permissao', 0, 4801, '{"Id":4801,"Usuario":"DEMO","Nome":"PisosEstaduais_Pesquisar"}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Permissao', 0, 4802, '{"Id":4802,"Usuario":"DEMO","Nome":"PisosEstaduais_Incluir"}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('PisoEstadual', 1, 1, '{"Id":1,"Codigo":1,"Descricao":"Piso Estadual SP","Classes":[{"Descricao":"Trabalhadores domésticos","Cbos":"5121-05","Valores":[{"MesAno":{"Mes":1,"Ano":2024},"Valor":1550.00}]}]}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('PisoEstadual', 1, 2, '{"Id":2,"Codigo":2,"Descricao":"Piso Estadual PR","Classes":[]}');
INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES ('Permissao', 0, 1201, '{"Id":1201,"Usuario":"DEMO","Nome":"Parametros"}');
