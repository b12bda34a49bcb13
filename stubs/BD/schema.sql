-- Stand-in for the LannoNix.NET SQL Server database: the tables the module uses, in SQLite, and the rows its jobs need.
CREATE TABLE PAC_Persona (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT, Apellido1 TEXT, Apellido2 TEXT, IDTipoDocumento INT, Documento TEXT, PIN TEXT,
  Activo BIT NOT NULL DEFAULT 1, TelefonoFijo TEXT, TelefonoMovil TEXT, TelefonoTrabajo TEXT, TelefonoAdicional TEXT, IDImagen INT, IDDireccion INT);
CREATE TABLE PAC_Imagen (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT, Imagen BLOB);
CREATE TABLE PAC_TipoDocumento (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE PAC_Pais (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT, Codigo TEXT);
CREATE TABLE PAC_Provincia (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT, Codigo TEXT, IDPais INT NOT NULL);
CREATE TABLE PAC_Direccion (ID INTEGER PRIMARY KEY AUTOINCREMENT, Direccion TEXT, IDProvincia INT);
CREATE TABLE REC_Recurso (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT, IDPersona INT);
CREATE TABLE TRA_Trabajador (IDPersona INTEGER PRIMARY KEY);
CREATE TABLE CLI_Cliente (IDPersona INTEGER PRIMARY KEY);
CREATE TABLE CLI_Cliente_Contacto (IDCliente INT NOT NULL, IDPersona INT NOT NULL, IDTipoRelacionContacto INT NOT NULL, Relacion TEXT, Observaciones TEXT,
  PRIMARY KEY (IDCliente, IDPersona));
CREATE TABLE CLI_TipoRelacionContacto (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE CLI_SituacionCliente (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDCliente INT NOT NULL, Fecha DATETIME NOT NULL, IDTipoSituacionCliente INT NOT NULL,
  IDTipoMotivoSituacionCliente INT, Observaciones TEXT);
CREATE TABLE CLI_TipoSituacionCliente (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE CLI_TipoMotivoSituacionCliente (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE CLI_Motivo_SituacionCliente (IDTipoSituacionCliente INT NOT NULL, IDTipoMotivoSituacionCliente INT NOT NULL,
  PRIMARY KEY (IDTipoSituacionCliente, IDTipoMotivoSituacionCliente));
CREATE TABLE LAV_Prenda (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDTag TEXT, IDPersona INT NOT NULL, IDTipoPrenda INT NOT NULL, IDColor INT, IDTalla INT, IDTemporada INT);
CREATE TABLE LAV_TipoPrenda (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE LAV_Color (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE LAV_Talla (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE LAV_Temporada (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE PAC_InfoPersonalizadaCampo (ID INTEGER PRIMARY KEY AUTOINCREMENT, Tabla TEXT, Nombre TEXT, Posicion INT NOT NULL DEFAULT 0);
CREATE TABLE PAC_InfoPersonalizadaValor (IDCampo INT NOT NULL, IDElemento INT NOT NULL, Valor TEXT, PRIMARY KEY (IDCampo, IDElemento));
CREATE TABLE PAC_TelefonoCentro (ID INTEGER PRIMARY KEY AUTOINCREMENT, Telefono TEXT, Nombre TEXT);
CREATE TABLE CLI_TelefonoAgenda (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDCliente INT NOT NULL, Telefono TEXT, Nombre TEXT, Alias TEXT, Visible BIT NOT NULL DEFAULT 1,
  Favorito BIT NOT NULL DEFAULT 0, IDPersonaContacto INT, TipoTelefono INT, IDTelefonoCentro INT);
CREATE TABLE PAC_ListaTipo (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDModulo INT NOT NULL, Tabla TEXT, Nombre TEXT);

INSERT INTO CLI_TipoSituacionCliente VALUES (-1, 'Ingreso'), (1, 'Ausencia temporal'), (2, 'Hospitalización'), (3, 'Baja definitiva');
INSERT INTO CLI_TipoMotivoSituacionCliente VALUES (1, 'Vacaciones con la familia'), (2, 'Enfermedad'), (3, 'Fallecimiento'), (4, 'Traslado a otro centro');
INSERT INTO CLI_Motivo_SituacionCliente VALUES (1, 1), (2, 2), (3, 3), (3, 4);
INSERT INTO CLI_TipoRelacionContacto VALUES (1, 'Amigo personal'), (2, 'Hijo/a'), (3, 'Cónyuge'), (4, 'Tutor legal');
INSERT INTO PAC_TipoDocumento VALUES (1, 'DNI'), (2, 'NIE'), (3, 'Pasaporte');
INSERT INTO PAC_Pais VALUES (1, 'España', 'ES');
INSERT INTO PAC_Provincia (Nombre, Codigo, IDPais) VALUES ('Madrid', 'M', 1), ('Barcelona', 'B', 1), ('Valencia', 'V', 1);
INSERT INTO PAC_TelefonoCentro (Telefono, Nombre) VALUES ('910000000', 'Recepción'), ('910000001', 'Enfermería');
INSERT INTO LAV_TipoPrenda (Nombre) VALUES ('Camisa'), ('Pantalón'), ('Jersey');
INSERT INTO LAV_Color (Nombre) VALUES ('Blanco'), ('Azul'), ('Negro');
INSERT INTO LAV_Talla (Nombre) VALUES ('S'), ('M'), ('L');
INSERT INTO LAV_Temporada (Nombre) VALUES ('Verano'), ('Invierno');
INSERT INTO PAC_ListaTipo (IDModulo, Tabla, Nombre) VALUES (3000, 'CLI_TipoSituacionCliente', 'Situaciones de cliente'),
  (3000, 'CLI_TipoMotivoSituacionCliente', 'Motivos de situación'), (3000, 'CLI_TipoRelacionContacto', 'Relaciones de contacto');
