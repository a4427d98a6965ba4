-- The template competition database (resource Mallbas): the build runs this script with sqlite3.
-- Values that the program reads with GetString are TEXT (dates yyyy-MM-dd, start times
-- yyyy-MM-dd HH:mm:ss as the imports store them, times mm:ss, scores as digit strings); values read
-- with GetInt32 are INTEGER.

CREATE TABLE EVENT (
    EVENT_ID INTEGER PRIMARY KEY,
    EVENT_NAME TEXT,
    INDTA_ID TEXT,
    DB_VERSION INTEGER
);

CREATE TABLE COMPETITION (
    COMPETITION_ID INTEGER PRIMARY KEY,
    EVENT_ID INTEGER,
    COMPETITION_NAME TEXT,
    INDTA_ID TEXT,
    PLACE TEXT,
    RINK TEXT,
    DATE_FROM TEXT,
    DATE_TO TEXT
);

CREATE TABLE CATEGORY (
    CATEGORY_ID INTEGER PRIMARY KEY,
    COMPETITION_ID INTEGER,
    START_TIME TEXT,
    WARMUP_GROUP_SIZE INTEGER,
    RESURFACE_AFTER_GROUP TEXT,
    BREAK_AFTER_GROUP INTEGER,
    BREAK_TIME TEXT,
    PROGRAM_TIME TEXT,
    WARMUP_TIME TEXT,
    JUDGE_TIME TEXT,
    RESURFACE_TIME TEXT,
    JUDGE_1_NAME TEXT,
    JUDGE_1_CLUB TEXT,
    JUDGE_2_NAME TEXT,
    JUDGE_2_CLUB TEXT
);

-- CATEGORY_ID is the fixed id of a class and discipline; the imports insert CATEGORY rows with it.
CREATE TABLE BASEDATA (
    CATEGORY_ID INTEGER PRIMARY KEY,
    CATEGORY_NAME TEXT,
    DISCIPLINE TEXT,
    PROTOCOL INTEGER,
    GOOD_MIN INTEGER,
    GOOD_MAX INTEGER,
    PRACTICE_MIN INTEGER,
    PRACTICE_MAX INTEGER,
    MAX_TEXTS INTEGER,
    MAX_PARTICIPANTS INTEGER,
    WARMUP_GROUP_SIZE INTEGER,
    PROGRAM_TIME TEXT,
    WARMUP_TIME TEXT,
    JUDGE_TIME TEXT,
    RESURFACE_TIME TEXT
);

CREATE TABLE PARTICIPANT (
    PARTICIPANT_ID INTEGER PRIMARY KEY,
    CATEGORY_ID INTEGER,
    INDTA_ID TEXT,
    BIRTHDATE TEXT,
    WITHDRAWN INTEGER,
    START_NO INTEGER,
    FIRSTNAME TEXT,
    LASTNAME TEXT,
    CLUBNAME TEXT,
    CLUBSHORTNAME TEXT,
    MUSIC TEXT,
    COACH TEXT,
    ELEMENTSCORE TEXT,
    PRESENTATIONSCORE TEXT,
    COMMENT TEXT,
    GOOD TEXT,
    PRACTICE TEXT
);

CREATE TABLE ELEMENT (DISCIPLINE TEXT, ROW INTEGER, ELEMENT_TEXT TEXT);
CREATE TABLE PRESENTATION (DISCIPLINE TEXT, ROW INTEGER, PRESENTATION_TEXT TEXT);
CREATE TABLE TEXT_GOOD (DISCIPLINE TEXT, ROW INTEGER, GOODTEXT TEXT);
CREATE TABLE TEXT_PRACTICE (DISCIPLINE TEXT, ROW INTEGER, PRACTICETEXT TEXT);

INSERT INTO EVENT (EVENT_ID, EVENT_NAME, INDTA_ID, DB_VERSION) VALUES (1, '', '', 2201);

INSERT INTO BASEDATA VALUES
    (1, 'Stjärna 1', 'Singel', 3, 2, 3, 1, 2, 4, 30, 8, '01:30', '04:00', '00:30', '15:00'),
    (2, 'Stjärna 2', 'Singel', 3, 2, 3, 1, 2, 4, 30, 8, '01:30', '04:00', '00:30', '15:00'),
    (3, 'Stjärna 3', 'Singel', 5, 2, 3, 1, 2, 4, 24, 6, '02:00', '05:00', '00:30', '15:00'),
    (4, 'Stjärna 4', 'Singel', 5, 2, 3, 1, 2, 4, 24, 6, '02:30', '05:00', '00:30', '15:00'),
    (11, 'Stjärna 1', 'Isdans', 3, 2, 3, 1, 2, 4, 30, 8, '01:30', '04:00', '00:30', '15:00'),
    (12, 'Stjärna 2', 'Isdans', 5, 2, 3, 1, 2, 4, 24, 6, '02:00', '05:00', '00:30', '15:00');

INSERT INTO TEXT_GOOD VALUES
    ('Singel', 1, '***HOPP***'),
    ('Singel', 2, 'Bra höjd i hoppen'),
    ('Singel', 3, 'Säkra landningar'),
    ('Singel', 4, '***PIRUETTER***'),
    ('Singel', 5, 'Bra centrerade piruetter'),
    ('Singel', 6, 'Bra fart i piruetterna'),
    ('Singel', 7, '***SKRIDSKOÅKNING***'),
    ('Singel', 8, 'Bra skär'),
    ('Singel', 9, 'Bra hållning'),
    ('Isdans', 1, '***STEG***'),
    ('Isdans', 2, 'Rena steg'),
    ('Isdans', 3, 'Bra rytm'),
    ('Isdans', 4, '***SKRIDSKOÅKNING***'),
    ('Isdans', 5, 'Bra skär'),
    ('Isdans', 6, 'Bra hållning');

INSERT INTO TEXT_PRACTICE VALUES
    ('Singel', 1, '***HOPP***'),
    ('Singel', 2, 'Öva på avstampet'),
    ('Singel', 3, 'Öva på landningarna'),
    ('Singel', 4, '***PIRUETTER***'),
    ('Singel', 5, 'Öva på att centrera piruetten'),
    ('Singel', 6, 'Öva på fler varv'),
    ('Singel', 7, '***SKRIDSKOÅKNING***'),
    ('Singel', 8, 'Öva på djupare skär'),
    ('Singel', 9, 'Öva på att böja knäna'),
    ('Isdans', 1, '***STEG***'),
    ('Isdans', 2, 'Öva på stegen'),
    ('Isdans', 3, 'Öva på att följa musiken'),
    ('Isdans', 4, '***SKRIDSKOÅKNING***'),
    ('Isdans', 5, 'Öva på djupare skär'),
    ('Isdans', 6, 'Öva på att böja knäna');

-- The judging form shows at most six element rows and four presentation rows; each row shown is scored.
INSERT INTO ELEMENT VALUES
    ('Singel', 1, 'Hopp'),
    ('Singel', 2, 'Hoppkombination'),
    ('Singel', 3, 'Piruett'),
    ('Singel', 4, 'Piruettkombination'),
    ('Singel', 5, 'Stegserie'),
    ('Singel', 6, 'Spiral'),
    ('Isdans', 1, 'Mönsterdans'),
    ('Isdans', 2, 'Stegserie'),
    ('Isdans', 3, 'Twizzlar'),
    ('Isdans', 4, 'Piruett'),
    ('Isdans', 5, 'Lyft'),
    ('Isdans', 6, 'Koreografi');

INSERT INTO PRESENTATION VALUES
    ('Singel', 1, 'Skridskoåkning'),
    ('Singel', 2, 'Framförande'),
    ('Singel', 3, 'Koreografi'),
    ('Singel', 4, 'Tolkning av musiken'),
    ('Isdans', 1, 'Skridskoåkning'),
    ('Isdans', 2, 'Framförande'),
    ('Isdans', 3, 'Koreografi'),
    ('Isdans', 4, 'Tolkning av musiken');
