#!/bin/bash
# Installs, as root, what building, testing and running need on a new machine.
set -e
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-runtime mono-devel libmono-system-windows-forms4.0-cil \
  libgtk2.0-cil-dev libmono-addins-cil-dev libicsharpcode-nrefactory-cil-dev xvfb xauth
