create table if not exists dbo.fs9_library_objects (
	objectID integer primary key,
	objectName text,
	guid varchar(32),
	mdlFile text,
	bmpFile text,
	mdlBits image,
	bmpBits image,
	zipFile text,
	zipBits image,
	author text,
	modified datetime,
	bglFile text,
	bglBits image
);
