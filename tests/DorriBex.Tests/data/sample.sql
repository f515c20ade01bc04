-- Sample rows for the accounting database stand-in.
INSERT INTO vergi VALUES (1, 1), (2, 8), (3, 18);
INSERT INTO egrup VALUES (1, 'GIDA'), (2, 'TEMIZLIK');
INSERT INTO emtia (esira, ekodu, eadi, efadi, barkod, sfiyat1, grupbag, sverno, btipi, bicerik) VALUES
  (10, 'A000', 'Sistem', 'Sistem', '8690000000000', 1, 1, 1, '', ''),
  (20, 'A100', 'Ekmek 250 gr', 'EKMEK', '8690000000017', 5, 1, 1, 'Ean 13', ''),
  (30, 'A200', 'Süt 1 lt', 'SÜT', '8690000000024', 12.5, 1, 2, 'Ean 13', ''),
  (40, 'B100', 'Sabun', 'SABUN', '8690000000031', 20, 2, 3, 'Ean 13', ''),
  (50, 'C100', 'Peynir', 'PEYNİR', '2700001', 150, 1, 2, 'Ean 13(12)', '7-2-3');
