-- The site's tables; the start creates the database from this file when it is missing.
CREATE TABLE country (country_id INTEGER PRIMARY KEY, countryname TEXT NOT NULL);
CREATE TABLE state (state_id INTEGER PRIMARY KEY, statename TEXT NOT NULL, country_id INTEGER NOT NULL REFERENCES country);
CREATE TABLE city (city_id INTEGER PRIMARY KEY, cityname TEXT NOT NULL, state_id INTEGER NOT NULL REFERENCES state);
-- Sellers and estate agents.
CREATE TABLE users (userid INTEGER PRIMARY KEY, firstname TEXT NOT NULL, propertytype TEXT, address TEXT,
    city_id INTEGER NOT NULL REFERENCES city, pincode TEXT, contactnumber TEXT);
CREATE TABLE property (property_id INTEGER PRIMARY KEY, userid INTEGER NOT NULL REFERENCES users, propertyname TEXT NOT NULL,
    address1 TEXT, city_id INTEGER NOT NULL REFERENCES city, propertymode TEXT, zip TEXT, propertytype TEXT,
    listingid TEXT, propertystatus TEXT, detailimage TEXT);
CREATE TABLE adsplan (plan_id INTEGER PRIMARY KEY, plan_name TEXT NOT NULL, plan_validity INTEGER NOT NULL,
    plan_price NUMERIC, no_of_listing INTEGER, plan_description TEXT);
CREATE TABLE ads (adv_id INTEGER PRIMARY KEY, userid INTEGER NOT NULL REFERENCES users, advname TEXT NOT NULL,
    property_id INTEGER NOT NULL REFERENCES property, plan_id INTEGER NOT NULL REFERENCES adsplan, description TEXT,
    start_date DATE NOT NULL, end_date DATE NOT NULL);
