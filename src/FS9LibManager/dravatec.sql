create table fs9_library_objects (
	objectID integer primary key,
	objectName varchar(64),
	author varchar(50),
	bglBits image,
	bglFile text,
	bmpBits image,
	bmpFile text,
	guid varchar(32),
	lifeScale float,
	mdlBits image,
	mdlFile text,
	modified datetime,
	oglBits image,
	oglFile varchar(50),
	zipBits image,
	zipFile text,
	comments varchar(50)
);
