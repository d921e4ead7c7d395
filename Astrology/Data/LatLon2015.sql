-- LatLon2015.db: places. The code reads SELECT * by column position (1 PLACE .. 10 TZName); TZHour is signed text.
CREATE TABLE LatLon (ID INTEGER PRIMARY KEY, PLACE TEXT NOT NULL, LatDeg INTEGER NOT NULL, LatMin INTEGER NOT NULL, LatDir TEXT NOT NULL,
  LonDeg INTEGER NOT NULL, LonMin INTEGER NOT NULL, LonDir TEXT NOT NULL, TZHour TEXT NOT NULL, TZMin INTEGER NOT NULL, TZName TEXT NOT NULL);
INSERT INTO LatLon (PLACE, LatDeg, LatMin, LatDir, LonDeg, LonMin, LonDir, TZHour, TZMin, TZName) VALUES
('TRIVANDRUM, KERALA', 8, 31, 'N', 77, 0, 'E', '+5', 30, 'Indian Time'),
('TRIVANDRUM', 8, 31, 'N', 77, 0, 'E', '+5', 30, 'Indian Time'),
('KOLLAM, KERALA', 8, 53, 'N', 76, 36, 'E', '+5', 30, 'Indian Time'),
('KOTTAYAM, KERALA', 9, 35, 'N', 76, 31, 'E', '+5', 30, 'Indian Time'),
('KOCHI, KERALA', 9, 55, 'N', 76, 16, 'E', '+5', 30, 'Indian Time'),
('THRISSUR, KERALA', 10, 31, 'N', 76, 12, 'E', '+5', 30, 'Indian Time'),
('PALAKKAD, KERALA', 10, 47, 'N', 76, 39, 'E', '+5', 30, 'Indian Time'),
('KOZHIKODE, KERALA', 11, 15, 'N', 75, 46, 'E', '+5', 30, 'Indian Time'),
('KANNUR, KERALA', 11, 52, 'N', 75, 22, 'E', '+5', 30, 'Indian Time'),
('CHENNAI, TAMIL NADU', 13, 4, 'N', 80, 16, 'E', '+5', 30, 'Indian Time'),
('BANGALORE, KARNATAKA', 12, 58, 'N', 77, 35, 'E', '+5', 30, 'Indian Time'),
('HYDERABAD, TELANGANA', 17, 23, 'N', 78, 29, 'E', '+5', 30, 'Indian Time'),
('MUMBAI, MAHARASHTRA', 19, 4, 'N', 72, 52, 'E', '+5', 30, 'Indian Time'),
('NEW DELHI, DELHI', 28, 36, 'N', 77, 12, 'E', '+5', 30, 'Indian Time'),
('KOLKATA, WEST BENGAL', 22, 34, 'N', 88, 21, 'E', '+5', 30, 'Indian Time'),
('DUBAI, UAE', 25, 12, 'N', 55, 16, 'E', '+4', 0, 'Gulf Time'),
('SINGAPORE', 1, 17, 'N', 103, 51, 'E', '+8', 0, 'Singapore Time'),
('LONDON, UK', 51, 30, 'N', 0, 7, 'W', '+0', 0, 'GMT'),
('NEW YORK, USA', 40, 42, 'N', 74, 0, 'W', '-5', 0, 'Eastern Time');
