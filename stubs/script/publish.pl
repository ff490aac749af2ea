# Stand-in for the site generator's publishing step (the generator's own scripts are not part of this
# project): copies the site's output tmp/www into server/www, the files to upload, prints nothing and
# exits with 100, B0101's only success code.
use strict;
use File::Copy;
use File::Find;
use File::Path qw(make_path);

my ($sys, $site_id, $mode, $cgi_path, $folder, $root, $ssl) = @ARGV;
my $from = "${root}site/$folder/tmp/www";
my $to = "${root}site/$folder/server/www";

find({ no_chdir => 1, wanted => sub {
    (my $target = $File::Find::name) =~ s/^\Q$from\E/$to/;
    if (-d $File::Find::name) {
        make_path($target);
    } else {
        copy($File::Find::name, $target) or die "$target: $!\n";
    }
} }, $from);
exit 100;
