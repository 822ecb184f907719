-- A few rows to try the site with; the start loads them into a new database.
INSERT INTO country VALUES (1, 'India'), (2, 'Canada');
INSERT INTO state VALUES (1, 'Kerala', 1), (2, 'Goa', 1), (3, 'Ontario', 2);
INSERT INTO city VALUES (1, 'Kochi', 1), (2, 'Kollam', 1), (3, 'Panaji', 2), (4, 'Toronto', 3);
INSERT INTO users VALUES (1, 'Sea View Realty', 'Residential', '12 Marine Drive', 1, '682001', '0484 200100'),
    (2, 'Backwater Homes', 'Commercial', '4 Beach Road', 2, '691001', '0474 300200'),
    (3, 'Lake Shore Estates', 'Residential', '80 Bay Street', 4, 'M5J 2N8', '416 555 0199');
INSERT INTO property VALUES (1, 1, 'Harbour Villa', '3 Fort Road', 1, 'Sale', '682001', 'Villa', 'L-1001', 'Available', '~/Image/viewlisting.jpg'),
    (2, 1, 'Palm Flat', '9 Palm Lane', 1, 'Rent', '682002', 'Apartment', 'L-1002', 'Available', '~/Image/viewlisting.jpg');
INSERT INTO adsplan VALUES (1, 'Basic', 30, 10, 1, 'One listing for a month'),
    (2, 'Premium', 90, 25, 5, 'Five listings for three months');
