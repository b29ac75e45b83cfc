-- Game-log database of the GameLog server (PostgreSQL). The server's stored procedures are functions here.

CREATE TABLE tGameLog (
	nLogNo bigint GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
	dDate timestamp NOT NULL DEFAULT now(),
	nType int,
	nCharNo int,
	sMap varchar(12),
	nMapX int,
	nMapY int,
	nMapZ int,
	nTargetCharNo int,
	nTargetID int,
	nItemKey bigint,
	nInt1 int,
	nInt2 int,
	nInt3 int,
	nBigint1 bigint
);

CREATE FUNCTION p_GameLog_GetEntry(nLogNo bigint) RETURNS SETOF tGameLog
	LANGUAGE sql AS $$ SELECT * FROM tGameLog WHERE tGameLog.nLogNo = p_GameLog_GetEntry.nLogNo $$;

CREATE FUNCTION p_GameLog_Add(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetCharNo int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int, nInt3 int, nBigint1 bigint)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID, nItemKey, nInt1, nInt2, nInt3, nBigint1) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID, nItemKey, nInt1, nInt2, nInt3, nBigint1) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type1(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type2(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nInt2) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type3(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetCharNo int, nTargetID int, nInt1 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID, nInt1) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID, nInt1) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type4(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nInt1 int, nInt2 int, nInt3 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nInt2, nInt3) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nInt2, nInt3) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type5(OUT nLogNo bigint, nType int, nCharNo int, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, nInt1, nInt2) VALUES (nType, nCharNo, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type6(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nInt1 int, nBigint1 bigint)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nBigint1) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nBigint1) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type7(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetCharNo int, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nInt1, nInt2) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type8(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nInt1 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_Type9(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nItemKey bigint, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nItemKey, nInt1, nInt2) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nItemKey, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeA(OUT nLogNo bigint, nType int, nCharNo int, nTargetCharNo int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int, nInt3 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, nTargetCharNo, nTargetID, nItemKey, nInt1, nInt2, nInt3) VALUES (nType, nCharNo, nTargetCharNo, nTargetID, nItemKey, nInt1, nInt2, nInt3) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeB(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetCharNo int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int, nInt3 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID, nItemKey, nInt1, nInt2, nInt3) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID, nItemKey, nInt1, nInt2, nInt3) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeC(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int, nInt3 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2, nInt3) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2, nInt3) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeD(OUT nLogNo bigint, nType int, nCharNo int, nItemKey bigint, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, nItemKey, nInt1, nInt2) VALUES (nType, nCharNo, nItemKey, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeE(OUT nLogNo bigint, nType int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2) VALUES (nType, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeF(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int, nInt3 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2, nInt3) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2, nInt3) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeG(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int, nBigint1 bigint)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2, nBigint1) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2, nBigint1) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeH(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetCharNo int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeI(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetCharNo int, nTargetID int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetCharNo, nTargetID) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeJ(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nTargetID int, nItemKey bigint, nInt1 int, nInt2 int)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nTargetID, nItemKey, nInt1, nInt2) RETURNING nLogNo $$;

CREATE FUNCTION p_GameLog_Add_TypeK(OUT nLogNo bigint, nType int, nCharNo int, sMap varchar, nMapX int, nMapY int, nMapZ int, nInt1 int, nInt2 int, nBigint1 bigint)
	LANGUAGE sql AS $$ INSERT INTO tGameLog (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nInt2, nBigint1) VALUES (nType, nCharNo, sMap, nMapX, nMapY, nMapZ, nInt1, nInt2, nBigint1) RETURNING nLogNo $$;

-- Stand-in for the game's Character database, which belongs to another server:
-- its characters' names and the procedure that looks one up (nRet 1 when found, 0 when not).
CREATE SCHEMA dbo;

CREATE TABLE dbo.tCharacter (
	nCharNo int PRIMARY KEY,
	sID varchar(40) NOT NULL
);

CREATE FUNCTION dbo.p_Char_GetCharID(nCharNo int, OUT sID varchar, OUT nRet int)
	LANGUAGE sql AS $$ SELECT max(c.sID), count(*)::int FROM dbo.tCharacter c WHERE c.nCharNo = p_Char_GetCharID.nCharNo $$;
