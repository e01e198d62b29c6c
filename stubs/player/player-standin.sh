#!/bin/sh
# Stand-in for the installed player program: says on its standard output that it has started,
# then keeps running until it is ended. Nothing connects to it; there is no COM here.
echo "player stand-in started (pid $$)"
exec sleep infinity
