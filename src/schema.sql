-- Station database (PostgreSQL). Re-runnable: tables only created when missing, station row only inserted when missing.
CREATE TABLE IF NOT EXISTS station (id varchar(20) PRIMARY KEY, name varchar(100));
CREATE TABLE IF NOT EXISTS stationlsh (stationid varchar(20) PRIMARY KEY REFERENCES station(id), lshdate date, lshcount varchar(20));
CREATE TABLE IF NOT EXISTS carwait (clid varchar(50) PRIMARY KEY, clhp varchar(50), hpzl varchar(20), cllx varchar(50),
    dlsj timestamp, zbzl varchar(20), zzl varchar(20));
CREATE TABLE IF NOT EXISTS cardetect (id serial PRIMARY KEY, lsh varchar(50), clid varchar(50), clhp varchar(50), hpzl varchar(20),
    zzl varchar(20), zbzl varchar(20), cllx varchar(50), zh1l varchar(20), zh1r varchar(20), zh2l varchar(20), zh2r varchar(20),
    maxbrake1l varchar(20), maxbrake1r varchar(20), maxbrake2l varchar(20), maxbrake2r varchar(20),
    maxdiv1l varchar(20), maxdiv1r varchar(20), maxdiv2l varchar(20), maxdiv2r varchar(20),
    brakerate1 varchar(20), brakerate2 varchar(20), unstablerate1 varchar(20), unstablerate2 varchar(20),
    handbrake1 varchar(20), handbrake2 varchar(20), z1pd varchar(10), z2pd varchar(10), z1jccs varchar(20), z2jccs varchar(20),
    totalzh varchar(20), totalmaxbrake varchar(20), totalbrakerate varchar(20), totalpd varchar(10), totaljccs varchar(20),
    dtlh1l varchar(20), dtlh1r varchar(20), dtlh2l varchar(20), dtlh2r varchar(20), jsy varchar(50), jcsj timestamp,
    zzlrate1 varchar(20), zzlrate2 varchar(20), zzlrate1pd varchar(10), zzlrate2pd varchar(10),
    handbrakelh varchar(20), handbrake varchar(20), handbrakerate varchar(20), handbrakepd varchar(10), handbrakejccs varchar(20),
    lefthandbrake varchar(20), righthandbrake varchar(20), jclx varchar(10));
CREATE TABLE IF NOT EXISTS processdata (id serial PRIMARY KEY, clid varchar(50), z1llz text, z1rlz text, z1lzd text, z1rzd text,
    z2llz text, z2rlz text, z2lzd text, z2rzd text, zclzd text, zcrzd text, jclx varchar(10));
INSERT INTO station (id, name) VALUES ('1', '平板制动检测工位') ON CONFLICT (id) DO NOTHING;
