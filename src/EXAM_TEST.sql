/* Questions database of ExamPlace2: makes EXAM_TEST.FDB in the current folder.
   isql -i EXAM_TEST.sql  (on Debian: isql-fb -q -i EXAM_TEST.sql) */
SET SQL DIALECT 3;
SET NAMES UTF8;

CREATE DATABASE 'EXAM_TEST.FDB' USER 'SYSDBA' DEFAULT CHARACTER SET WIN1251;

CREATE TABLE QUEST (
    ID           INTEGER NOT NULL PRIMARY KEY,
    KOD_CAT      VARCHAR(10) NOT NULL,
    QUESTION     VARCHAR(500) NOT NULL,
    ANSWER1      VARCHAR(250) NOT NULL,
    ANSWER2      VARCHAR(250) NOT NULL,
    ANSWER3      VARCHAR(250) NOT NULL,
    RIGHT_ANSWER INTEGER NOT NULL
);

SET TERM ^ ;

/* up to 10 questions of the category in random order, numbered on the ticket */
CREATE PROCEDURE NEW_EXAM2 (KOD_CAT VARCHAR(10))
RETURNS (
    NUM          INTEGER,
    QUESTION     VARCHAR(500),
    ANSWER1      VARCHAR(250),
    ANSWER2      VARCHAR(250),
    ANSWER3      VARCHAR(250),
    RIGHT_ANSWER INTEGER)
AS
BEGIN
    NUM = 0;
    FOR SELECT FIRST 10 Q.QUESTION, Q.ANSWER1, Q.ANSWER2, Q.ANSWER3, Q.RIGHT_ANSWER
        FROM QUEST Q
        WHERE Q.KOD_CAT = :KOD_CAT
        ORDER BY RAND()
        INTO :QUESTION, :ANSWER1, :ANSWER2, :ANSWER3, :RIGHT_ANSWER
    DO
    BEGIN
        NUM = NUM + 1;
        SUSPEND;
    END
END^

SET TERM ; ^

INSERT INTO QUEST VALUES (1, 'G0', 'Как следует переносить оружие вне места его применения?',
    'Заряженным, со снятым предохранителем', 'Разряженным, в чехле или кобуре', 'Заряженным, в руке стволом вверх', 2);
INSERT INTO QUEST VALUES (2, 'G0', 'Куда должен быть направлен ствол оружия при его заряжании?',
    'В безопасную сторону, где нет людей', 'Вверх, над головой', 'В сторону ближайшего человека', 1);
INSERT INTO QUEST VALUES (3, 'G0', 'Когда палец кладут на спусковой крючок?',
    'Сразу после того, как оружие взято в руки', 'Во время заряжания', 'Только перед выстрелом, когда оружие направлено на цель', 3);
INSERT INTO QUEST VALUES (4, 'G0', 'Как следует обращаться с оружием, о котором неизвестно, заряжено ли оно?',
    'Как с разряженным', 'Как с заряженным', 'Проверить, нажав на спусковой крючок', 2);
INSERT INTO QUEST VALUES (5, 'G0', 'Как хранить оружие и патроны дома?',
    'В запирающемся сейфе, недоступном для других лиц', 'На стене, на виду', 'В ящике стола вместе с патронами, не запирая', 1);
INSERT INTO QUEST VALUES (6, 'G0', 'Что делать при осечке?',
    'Сразу заглянуть в ствол', 'Немедленно передать оружие другому лицу', 'Держать оружие направленным в безопасную сторону и выждать', 3);
INSERT INTO QUEST VALUES (7, 'G0', 'Можно ли обращаться с оружием в состоянии опьянения?',
    'Можно, если соблюдать осторожность', 'Нельзя', 'Можно только на стрельбище', 2);
INSERT INTO QUEST VALUES (8, 'G0', 'Можно ли направлять оружие на людей в шутку?',
    'Нельзя, даже если оружие разряжено', 'Можно, если оружие разряжено', 'Можно, если стоит предохранитель', 1);
INSERT INTO QUEST VALUES (9, 'G0', 'Что нужно сделать перед чисткой оружия?',
    'Поставить оружие на предохранитель', 'Ничего', 'Разрядить оружие и проверить, что в стволе нет патрона', 3);
INSERT INTO QUEST VALUES (10, 'G0', 'Кому можно передать своё оружие?',
    'Любому совершеннолетнему знакомому', 'Никому, кроме случаев, предусмотренных законом', 'Члену семьи для самостоятельной стрельбы', 2);
INSERT INTO QUEST VALUES (11, 'G0', 'Что нужно проверить перед выстрелом?',
    'Цель и то, что находится за ней', 'Только цель', 'Только наличие патрона', 1);
INSERT INTO QUEST VALUES (12, 'G0', 'Можно ли стрелять по твёрдым поверхностям и воде?',
    'Можно, если рядом нет людей', 'Можно только из гладкоствольного оружия', 'Нельзя: возможен рикошет', 3);

COMMIT;
