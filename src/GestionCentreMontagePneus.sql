-- Base de données du programme (MariaDB). Les colonnes suivent l'ordre dans lequel le code les lit
-- par position. Le code écrit '' dans des colonnes numériques : le serveur tourne avec un sql_mode
-- non strict (voir README).

CREATE TABLE logging (
  id INT AUTO_INCREMENT PRIMARY KEY,
  date DATETIME,
  type VARCHAR(10),
  commentaire TEXT
);

CREATE TABLE groupe (
  id INT AUTO_INCREMENT PRIMARY KEY,
  nom VARCHAR(50)
);

-- mdp : frmLogin.Encrypt(mot de passe, "ENCRYPTION_KEY_PLACEHOLDER", true)
CREATE TABLE utilisateur (
  id INT AUTO_INCREMENT PRIMARY KEY,
  nom VARCHAR(50),
  mdp VARCHAR(100),
  gid INT,
  email VARCHAR(100)
);

-- Droits d'un groupe : les modules de frmBase, puis les prix de frmStock
CREATE TABLE autorisation (
  id INT AUTO_INCREMENT PRIMARY KEY,
  gid INT,
  client TINYINT(1) DEFAULT 0,
  stock TINYINT(1) DEFAULT 0,
  agenda TINYINT(1) DEFAULT 0,
  facturation TINYINT(1) DEFAULT 0,
  gardiennage TINYINT(1) DEFAULT 0,
  statistique TINYINT(1) DEFAULT 0,
  aff_prix_tarif TINYINT(1) DEFAULT 0,
  aff_prix_cal TINYINT(1) DEFAULT 0
);

-- dMajTarif : date d'entrée en vigueur du tarif, telle que saisie (jj/mm/aaaa)
CREATE TABLE pneus (
  id INT AUTO_INCREMENT PRIMARY KEY,
  marque VARCHAR(50) DEFAULT '',
  type VARCHAR(20) DEFAULT '',
  saison VARCHAR(20) DEFAULT '',
  largeur INT DEFAULT 0,
  hauteur INT DEFAULT 0,
  diametre INT DEFAULT 0,
  ic VARCHAR(10) DEFAULT '',
  ic2 VARCHAR(10) DEFAULT '',
  iv VARCHAR(5) DEFAULT '',
  profil VARCHAR(50) DEFAULT '',
  runflat VARCHAR(5) DEFAULT '',
  carburant VARCHAR(2) DEFAULT '',
  adherence VARCHAR(2) DEFAULT '',
  bruit VARCHAR(10) DEFAULT '',
  bruitpicto VARCHAR(5) DEFAULT '',
  rem VARCHAR(255) DEFAULT '',
  com VARCHAR(255) DEFAULT '',
  ip VARCHAR(20) DEFAULT '',
  ean VARCHAR(20) DEFAULT '',
  tarif DECIMAL(10,2) NOT NULL DEFAULT 0,
  stock INT NOT NULL DEFAULT 0,
  reservation INT NOT NULL DEFAULT 0,
  dMajTarif VARCHAR(10) DEFAULT ''
);

-- Remise (%) d'une marque par saison : été, hiver, 4 saisons
CREATE TABLE `condition` (
  id INT AUTO_INCREMENT PRIMARY KEY,
  marque VARCHAR(50),
  remise_ete DECIMAL(5,2) DEFAULT 0,
  remise_hiver DECIMAL(5,2) DEFAULT 0,
  remise_4saisons DECIMAL(5,2) DEFAULT 0
);

-- Marge ajoutée selon le diamètre : 13 et moins, 14, 15, 16, 17, 18 et plus ; une seule ligne
CREATE TABLE marge (
  id INT AUTO_INCREMENT PRIMARY KEY,
  m13 DECIMAL(10,2) DEFAULT 0,
  m14 DECIMAL(10,2) DEFAULT 0,
  m15 DECIMAL(10,2) DEFAULT 0,
  m16 DECIMAL(10,2) DEFAULT 0,
  m17 DECIMAL(10,2) DEFAULT 0,
  m18 DECIMAL(10,2) DEFAULT 0
);

-- type : 'P' produit, 'S' service
CREATE TABLE produit (
  id INT AUTO_INCREMENT PRIMARY KEY,
  produit VARCHAR(100),
  type CHAR(1),
  stock INT NOT NULL DEFAULT 0,
  prix DECIMAL(10,2) NOT NULL DEFAULT 0
);

CREATE TABLE client (
  id_client INT AUTO_INCREMENT PRIMARY KEY,
  nom VARCHAR(50),
  prenom VARCHAR(50),
  adresse VARCHAR(100),
  cp VARCHAR(10),
  ville VARCHAR(50),
  pays VARCHAR(50),
  tva VARCHAR(20)
);

CREATE TABLE voiture (
  id_voiture INT AUTO_INCREMENT PRIMARY KEY,
  id_client INT,
  chassis VARCHAR(20),
  plaque VARCHAR(20),
  remarque VARCHAR(100)
);

CREATE TABLE codepostal (
  cp VARCHAR(10),
  ville VARCHAR(50),
  pays VARCHAR(50)
);

CREATE TABLE facture (
  id_facture INT AUTO_INCREMENT PRIMARY KEY,
  numero VARCHAR(20),
  date DATETIME,
  id_client INT,
  id_voiture INT,
  km VARCHAR(10)
);

CREATE TABLE mecanique (
  id_mecanique INT AUTO_INCREMENT PRIMARY KEY,
  numero VARCHAR(20),
  date DATETIME,
  id_client INT,
  id_voiture INT,
  km VARCHAR(10)
);

CREATE TABLE detailfacture (
  id_detailfacture INT AUTO_INCREMENT PRIMARY KEY,
  id_facture INT,
  id_pneus INT,
  id_produit INT,
  article VARCHAR(256),
  quantite INT,
  prix_cat DECIMAL(10,4),
  remise DECIMAL(10,4),
  prix_vente DECIMAL(10,4),
  prix_tot DECIMAL(10,3),
  aff_rem VARCHAR(3),
  tva INT
);

CREATE TABLE detailmecanique (
  id_detailmecanique INT AUTO_INCREMENT PRIMARY KEY,
  id_mecanique INT,
  id_pneus INT,
  id_produit INT,
  article VARCHAR(256),
  quantite INT,
  prix_cat DECIMAL(10,4),
  remise DECIMAL(10,4),
  prix_vente DECIMAL(10,4),
  prix_tot DECIMAL(10,3),
  aff_rem VARCHAR(3),
  tva INT
);

-- Pneus gardés pour un client ; lu par position dans frmFacturation.FacturePdf (profondeurs en mm)
CREATE TABLE gardiennage (
  id INT AUTO_INCREMENT PRIMARY KEY,
  id_facture INT DEFAULT 0,
  type VARCHAR(50) DEFAULT '',
  id_client INT DEFAULT 0,
  id_voiture INT DEFAULT 0,
  date_entree DATE,
  date_sortie DATE,
  pneus_avant VARCHAR(100) DEFAULT '',
  profondeur_avg VARCHAR(5) DEFAULT '',
  profondeur_avd VARCHAR(5) DEFAULT '',
  pneus_arriere VARCHAR(100) DEFAULT '',
  profondeur_arg VARCHAR(5) DEFAULT '',
  profondeur_ard VARCHAR(5) DEFAULT '',
  emplacement VARCHAR(50) DEFAULT ''
);

INSERT INTO groupe (id, nom) VALUES (1, 'Administrateur'), (2, 'Atelier');
INSERT INTO autorisation (gid, client, stock, agenda, facturation, gardiennage, statistique, aff_prix_tarif, aff_prix_cal)
  VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1), (2, 1, 1, 1, 1, 1, 0, 0, 0);
-- Utilisateurs : patron / patron (Administrateur), atelier / atelier (Atelier)
INSERT INTO utilisateur (nom, mdp, gid, email) VALUES
  ('patron', 'x7VClwoFq/I=', 1, 'patron@garage.example'),
  ('atelier', 'Qqy5IbeW/FQ=', 2, 'atelier@garage.example');
INSERT INTO marge (m13, m14, m15, m16, m17, m18) VALUES (10, 12, 14, 16, 18, 20);
