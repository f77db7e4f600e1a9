-- The tables WeighBill uses, with the rows it cannot run without and some plain master data.
CREATE TABLE vehicle (vehno INT PRIMARY KEY, vehname TEXT, VehDescription TEXT, GrossRate INT, TareRate INT);
CREATE TABLE material (matno INT PRIMARY KEY, matname TEXT);
CREATE TABLE CustomerMaster (CustomerCode INT PRIMARY KEY, CustomerName TEXT, Address1 TEXT, Address2 TEXT,
    Address3 TEXT, City TEXT, PinCode TEXT, Phone TEXT);
CREATE TABLE lastserialno (srno TEXT);
CREATE TABLE reminder (vehicleregno TEXT, remarks TEXT);
CREATE TABLE weighmaster (srno TEXT PRIMARY KEY, vehicleregno TEXT, matno INT, vehno INT, grossweight DOUBLE,
    tareweight DOUBLE, netweight DOUBLE, amount INT, weighstatus TEXT, basesrno TEXT, containerno TEXT,
    grossweightdate DATETIME, tareweightdate DATETIME, weighdate DATETIME);
CREATE TABLE WeighBilling (srno TEXT, vehicleregno TEXT, amount INT, weighdate DATETIME, customercode INT);

INSERT INTO lastserialno (srno) VALUES ('A00001');
INSERT INTO material (matno, matname) VALUES (0, 'EMPTY');
INSERT INTO material (matno, matname) VALUES (1, 'SAND');
INSERT INTO material (matno, matname) VALUES (2, 'GRAVEL');
INSERT INTO material (matno, matname) VALUES (3, 'CEMENT');
INSERT INTO vehicle (vehno, vehname, VehDescription, GrossRate, TareRate) VALUES (1, 'LORRY', '6 wheel lorry', 100, 80);
INSERT INTO vehicle (vehno, vehname, VehDescription, GrossRate, TareRate) VALUES (2, 'TRUCK', '10 wheel truck', 150, 120);
INSERT INTO vehicle (vehno, vehname, VehDescription, GrossRate, TareRate) VALUES (3, 'TRACTOR', 'Tractor with trailer', 60, 50);
INSERT INTO CustomerMaster (CustomerCode, CustomerName, City) VALUES (1, 'CASH', '');
INSERT INTO CustomerMaster (CustomerCode, CustomerName, City, Phone) VALUES (2, 'SRI BUILDERS', 'Bangalore', '080-2345678');
